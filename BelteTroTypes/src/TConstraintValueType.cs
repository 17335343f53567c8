namespace BelteTroTypes
{
    /// <summary>
    /// possible quantities controlled by each constraint
    /// TrackingError and TrackingErrorTwo are considered slightly different 
    /// TrackingError uses LowerUpperTable3 known as max draw down 
    /// TrackingErrorTwo uses LowerUpperTable2 known as TE
    /// this might change in the future.
    /// </summary>
    public enum TConstraintValueType
    {
        /// <summary>
        /// Explicit values run from 1360 to RelativeGroupWeight at 1366, then the added names. The
        /// default value 0 names no member.
        /// </summary>
        Weight=1360,
        Return = 1361,
        Beta = 1362,
        Risk = 1363,
        TrackingError = 1364, // first of these is known as max draw down quantity used by LowerUpperTable3 to access appropriate functions
        TrackingErrorTwo = 1365, // second is called tracking error quantity which uses LowerUpperTable2 to accesss appropriate functions
		RelativeGroupWeight = 1366,
        // Names the parts use beside the ones above.
        eDollars = 1367,
        ePercentagePerYear = 1368,
        ePercentageOfPortfolio = 1369,
        RATIO = 1370,
        CONSTRAINT_VALUE_PERCENTAGE_BENCHMARK = 1371,
        CONSTRAINT_VALUE_RATIO = 1373,
        cvtMCT = 1378,
        cvtCurrentPortfolio = 1380,
        Percent = 1381,
        AsPercentOfTotalValue = 1382,
        AsAbsoluteValue = 1383,
        AbsoluteOrPercentage = 1384,
        max_te = 1385,
        max_te_long = 1386,
        max_risk = 1387,
        max_exp_ret = 1388,
        TCV_Relative = 1389,
        AbsoluteValue = 1390
    }
}
