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
        // Names the parts use beside the ones above; one that is another spelling of a member is set to it.
        ANNUAL = 505,
        Month = 506,
        Day = 507,
        Quarter = 508,
        Year = 509,
        Week = 510,
        Annually = 511,
        NullFrequency = 512,
        unknown = 513,
        QUARTERLY = Quarterly,
        MONTHLY = Monthly,
        DAILY = Daily,
        eMonthly = Monthly,
        eYearly = Yearly,
        frDaily = Daily,
        frWeekly = Weekly,
        frMonthly = Monthly,
        frQuarterly = Quarterly,
        FrequencyDaily = Daily,
        FrequencyMonthly = Monthly,
        FrequencyQuarterly = Quarterly,
        FrequencyWeekly = Weekly,
        FrequencyAnnual = ANNUAL,
        monthly = Monthly,
        Annual = ANNUAL,
        daily = Daily,
        weekly = Weekly,
        quarterly = Quarterly,
        annual = ANNUAL
    }
}
