namespace BelteTroTypes
{
    public enum TTimeSeriesSource
    {
        //Zenrifen was the the first time-series database used
        Zenrifen = 1100,
        /// <summary>
        /// Source codes are 1100 and 1101.
        /// </summary>
        Custom = 1101,
        // Names the parts use beside the ones above.
        Asset = 1102,
        ZENRIFEN_SUPPLIED_TIME_SERIES = 1103,
        USER_TIME_SERIES = 1104,
        AvailableMonthlyVelveno = 1105,
        AvailableQuarterlyVelveno = 1106,
        Macroware = 1107,
        StateStreet = 1108,
        WealthTransfer = 1110,
        Calculated = 1111,
        Weldatra = 1112,
        WPA = 1113,
        economic = 1114,
        InternalLibrary = 1115,
        TTimeSeriesSource_Local = 1116
    }
}
