namespace WPA30Licensing
{
    /// <summary>
    /// The answer of LicenseManager.CheckAll: which reason the licence form has to show. The
    /// first six names all mean "valid licence, no form to show"; the files use each of them.
    /// </summary>
    public enum SHOW_FORM_REASON
    {
        SHOW_FORM_REASON_VALID_LICENSE = 0,
        LIC_CHECK_OK = SHOW_FORM_REASON_VALID_LICENSE,
        LICENSE_OK = SHOW_FORM_REASON_VALID_LICENSE,
        SHOW_NONE = SHOW_FORM_REASON_VALID_LICENSE,
        SHOW_NOTHING = SHOW_FORM_REASON_VALID_LICENSE,
        eNONE = SHOW_FORM_REASON_VALID_LICENSE,

        LIC_NO_FILE,
        LIC_DEMO_EXPIRED,
        LIC_EXPIRED,
        LIC_UNLOCK_BAD,
        LIC_UNLOCK_COMPUTER,
        LIC_UNLOCK_COMPUTER_NETWORKID,
        LIC_UNLOCK_COMPUTER_HD_SERIAL,
        LIC_UNLOCK_COMPANY,
        LIC_UNLOCK_USER,
        LIC_REMOTE_DESKTOP_DETECTED
    }
}
