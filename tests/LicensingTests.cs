using System;
using WPA30Licensing;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The licence check refuses every start: no stored code, or a code (none verifies). The
    /// stored values of the current user are put back after each test. They run apart from the
    /// tests that start ElbeDex's Main, which writes the same registry key: under Mono, writes to one
    /// key from two threads at once were seen to leave its file locked for the rest of the run.
    /// </summary>
    [Collection("SessionUserFiles")]
    public class LicensingTests : IDisposable
    {
        private readonly string m_SavedUnlockCode;
        private readonly string m_SavedDomainName;

        public LicensingTests()
        {
            RegistryHelper.InitializeCurrentUserKey();
            m_SavedUnlockCode = RegistryHelper.GetValueAsString("UnlockCode", null);
            m_SavedDomainName = RegistryHelper.GetValueAsString("DomainName", null);
        }

        public void Dispose()
        {
            RegistryHelper.SetValueAsString("UnlockCode", m_SavedUnlockCode, null, false);
            RegistryHelper.SetValueAsString("DomainName", m_SavedDomainName, null, false);
            LicenseManager.InitFromRegistry();
        }

        [Fact]
        public void CheckAll_WithoutStoredCode_SaysNoFile()
        {
            RegistryHelper.SetValueAsString("UnlockCode", null, null, false);
            LicenseManager.InitFromRegistry();

            Assert.Equal(SHOW_FORM_REASON.LIC_NO_FILE, LicenseManager.CheckAll());
            Assert.NotEqual(SHOW_FORM_REASON.SHOW_NONE, LicenseManager.CheckAll());
        }

        [Fact]
        public void CheckAll_WithStoredCode_SaysUnlockBad()
        {
            LicenseManager.UpdateCurrentUserRegistry("AB-CDEFGH-JKMNPQ-RSTUVW-XYZ234", "EXAMPLE");
            Assert.Equal("AB-CDEFGH-JKMNPQ-RSTUVW-XYZ234", RegistryHelper.GetValueAsString("UnlockCode", null));
            LicenseManager.InitFromRegistry();

            Assert.Equal(SHOW_FORM_REASON.LIC_UNLOCK_BAD, LicenseManager.CheckAll());
        }

        [Fact]
        public void Unlicensed_FeaturesOffAndAssetCountReached()
        {
            LicenseManager.UpdateCurrentUserRegistry("AB-CDEFGH-JKMNPQ-RSTUVW-XYZ234", "EXAMPLE");
            LicenseManager.InitFromRegistry();

            Assert.False(LicenseManager.QueryFeatureEnabled(WPA_LICENSE_FEATURES_MAPPING.WPA_LICENSE_FEATURE_POPT));
            int maxAssetCount;
            Assert.True(LicenseManager.IsAssetCountReached(1, out maxAssetCount));
            Assert.Equal(0, maxAssetCount);
        }
    }
}
