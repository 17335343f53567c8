namespace ElbeDex
{
    /// <summary>
    /// Keys of the licensee entries in a case file's package meta data
    /// (TScenarioParameterID.ParameterId_IXDEVIOPackage_MetaData), as the main window fills them
    /// in demo mode.
    /// </summary>
    public enum TWCAFileMetaDataType
    {
        TMT_ClientLicenseeName,
        TMT_ClientLicenseeAddress,
        TMT_ClientLicenseeStreet,
        TMT_ClientLicenseeCountry,
        TMT_ClientLicenseePhone,
        TMT_ClientLicenseeFax
    }
}
