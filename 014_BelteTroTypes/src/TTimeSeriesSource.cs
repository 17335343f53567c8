namespace BelteTroTypes
{
    public enum TTimeSeriesSource
    {
        //Zenrifen was the the first time-series database used
        Zenrifen = 1100,
        /// <summary>
        /// Source codes are 1100 and 1101.
        /// </summary>
        Custom = 1101
    }
}
