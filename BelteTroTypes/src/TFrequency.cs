namespace BelteTroTypes
{
    /// <summary>
    /// Values ascend with period length, from Daily at 500.
    /// </summary>
    public enum TFrequency
    {
        Daily = 500,
        Weekly = 501,
        Monthly = 502,
        Quarterly = 503,
        Yearly = 504,
        // Names the parts use beside the ones above.
        NullFrequency = 512,
        unknown = 513
    }
}
