/*
 * Holds a LicenseModel in memory for ILicenseProvider. GetLicense returns the model given to the
 * constructor or the last one saved, and nothing is persisted.
 */
namespace EvbeTra
{
    class LicenseProviderDummy : ILicenseProvider
    {
        private LicenseModel license;

        public LicenseProviderDummy(LicenseModel license)
        {
            this.license = license;
        }

        #region ILicenseProvider Members

        public LicenseModel GetLicense()
        {
            return this.license;
        }

        public void SaveLicense(LicenseModel license)
        {
            this.license = license;
        }

        #endregion
    }
}
