using System;
using System.Security.Cryptography;

namespace WPA30Licensing
{
    /// <summary>
    /// Holds the licence of the current user, read from the registry (values UnlockCode and
    /// DomainName written by the licence form), and answers the programs' licence checks.
    /// </summary>
    public static class LicenseManager
    {
        private static string m_UnlockCode;
        private static LicenseInstance m_License;

        /// <summary>
        /// Reads the stored unlock code and builds the licence from it; m_License stays null when
        /// there is no code or the code does not give a licence.
        /// </summary>
        public static void InitFromRegistry()
        {
            m_UnlockCode = RegistryHelper.GetValueAsString("UnlockCode", null);
            m_License = null;

            if (string.IsNullOrEmpty(m_UnlockCode))
                return;

            try
            {
                LicenseInstance license = new LicenseInstance();
                license.DomainName = RegistryHelper.GetValueAsString("DomainName", null);
                if (license.InitFromString(new TripleDESEncryption().Decrypt(m_UnlockCode)))
                    m_License = license;
            }
            catch (CryptographicException) { } // the code could not be decrypted: no licence
        }

        /// <summary>
        /// Checks the licence read by the last InitFromRegistry and tells which reason the licence
        /// form must show, or SHOW_FORM_REASON_VALID_LICENSE when there is none.
        /// </summary>
        public static SHOW_FORM_REASON CheckAll()
        {
            if (string.IsNullOrEmpty(m_UnlockCode))
                return SHOW_FORM_REASON.LIC_NO_FILE;
            if (m_License == null)
                return SHOW_FORM_REASON.LIC_UNLOCK_BAD;
            if (m_License.WPAExpiryDate < DateTime.Today)
                return m_License.IsDemo ? SHOW_FORM_REASON.LIC_DEMO_EXPIRED : SHOW_FORM_REASON.LIC_EXPIRED;
            if (m_License.LockToUser && !m_License.VerifyUserNameInfo(Environment.UserName))
                return SHOW_FORM_REASON.LIC_UNLOCK_USER;
            if (m_License.LockToComputer && !m_License.VerifyComputerID())
                return m_License.LockToDomainName ? SHOW_FORM_REASON.LIC_UNLOCK_COMPUTER_NETWORKID : SHOW_FORM_REASON.LIC_UNLOCK_COMPUTER_HD_SERIAL;
            return SHOW_FORM_REASON.SHOW_FORM_REASON_VALID_LICENSE;
        }

        /// <summary>
        /// True only when the licence is valid and enables the feature.
        /// </summary>
        public static bool QueryFeatureEnabled(WPA_LICENSE_FEATURES_MAPPING feature)
        {
            return CheckAll() == SHOW_FORM_REASON.SHOW_FORM_REASON_VALID_LICENSE
                && m_License.GetFeatureEnabled((WPA_LICENSE_FEATURES)feature);
        }

        /// <summary>
        /// True when assetCount assets are more than the licence allows (maxAssetCount), and
        /// always when there is no valid licence (maxAssetCount is then 0).
        /// </summary>
        public static bool IsAssetCountReached(int assetCount, out int maxAssetCount)
        {
            bool licensed = CheckAll() == SHOW_FORM_REASON.SHOW_FORM_REASON_VALID_LICENSE;
            maxAssetCount = licensed ? m_License.MaxAssetCount : 0;
            return !licensed || assetCount > maxAssetCount;
        }

        /// <summary>
        /// Stores the unlock code and the domain name it was issued for under the current user.
        /// </summary>
        public static void UpdateCurrentUserRegistry(string unlockCode, string domainName)
        {
            RegistryHelper.SetValueAsString("UnlockCode", unlockCode, null, true);
            RegistryHelper.SetValueAsString("DomainName", domainName, null, true);
        }
    }
}
