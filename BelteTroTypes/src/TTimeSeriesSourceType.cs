namespace BelteTroTypes
{
    public enum TTimeSeriesSourceType
    {
        //the old creates files that end in .wpt (WPA 2.0)
        SQLite = 1150,
        //this new format combines the metadata and the timeseries into one database file.
        XML = 1151,
        // Names the parts use beside the ones above.
        ExpectedReturn = 1153
    }
}
