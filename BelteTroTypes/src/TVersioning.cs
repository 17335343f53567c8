namespace BelteTroTypes
{
    public enum TVersioning
    {
        /// <summary>
        /// CaseFileVersion 999 and SoftwareVersion 1000 are keys, while LatestCaseFileVersion 123
        /// and MinimumVersion 110 hold version numbers.
        /// </summary>
        CaseFileVersion = 999,
        SoftwareVersion = 1000,
        LastUpdate = 1001,
        LatestCaseFileVersion = 123,
        MinimumVersion = 110,
        // Names the parts use beside the ones above.
        CaseFile = 1002,
        Application = 1003
    }
}
