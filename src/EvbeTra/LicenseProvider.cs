using System.IO;

namespace EvbeTra
{
    /// <summary>
    /// Keeps the licence as the model's encrypted text in license.ini in the common data folder.
    /// No file gives no licence.
    /// </summary>
    class LicenseProvider : ILicenseProvider
    {
        #region ILicenseProvider Members

        public LicenseModel GetLicense()
        {
            if (!File.Exists(Filename()))
                return null;

            return new LicenseModel(File.ReadAllText(Filename()));
        }

        public void SaveLicense(LicenseModel license)
        {
            File.WriteAllText(Filename(), license.ToString());
        }

        #endregion

        private static string Filename()
        {
            return Utility.GetCommonDataPath() + @"\license.ini";
        }
    }
}
