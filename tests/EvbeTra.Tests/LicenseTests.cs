/*
 * Tests License and LicenseProvider. TestData.LoadLicense builds a License from a given stored
 * model, or from none when null. The tests cover an unregistered copy becoming valid through free
 * registration, a wrong registration key leaving the free licence as it was, and a subscription
 * past its expiry. The last test writes the real license.ini in the common data folder and checks
 * that it is encrypted and reads back field by field.
 */
using System;
using System.IO;
using Xunit;

namespace EvbeTra.Tests
{
    public class LicenseTests
    {
        [Fact]
        public void UnregisteredCopyIsInvalidUntilFreeRegistration()
        {
            License license = TestData.LoadLicense(null);

            Assert.False(license.IsValid);

            Assert.True(license.SaveFreeUser("Ada", "ada@example.org"));
            Assert.True(license.IsValid);
            Assert.False(license.IsPremium);
            Assert.Equal("EvbeTra Free Edition", license.ProductName);
            Assert.Contains("Ada", license.LicenseInfo);
        }

        [Fact]
        public void WrongRegistrationKeyIsRefusedAndNothingChanges()
        {
            License license = TestData.LoadLicense(null);
            license.SaveFreeUser("Ada", "ada@example.org");

            // The key is expected to be refused, with the type still Free and the serial number
            // still empty.
            Assert.False(license.SaveRegistration("Ada", "ada@example.org", "0123456789ABCDEF", "SN-1"));
            Assert.Equal(LicenseType.Free, license.Type);
            Assert.Equal(string.Empty, license.SerialNumber);
            Assert.False(license.IsPremium);
        }

        [Fact]
        public void LapsedSubscriptionIsExpired()
        {
            LicenseModel model = new LicenseModel();
            model.ProductId = new Guid("F8B164DE-436C-4c7f-9A8C-244015A3EC63");
            model.UserName = "Ada";
            model.UserEmail = "ada@example.org";
            model.Type = LicenseType.Subscription;
            model.SerialNumber = "SN-1";
            model.RegistrationKey = "stored";
            // An expiry three days in the past makes the licence expired whenever the test runs.
            model.Expiration = DateTime.Now.AddDays(-3);

            License license = TestData.LoadLicense(model);

            Assert.True(license.IsExpired);
            Assert.False(license.IsPremium);
            Assert.Contains("Subscription has expired", license.LicenseInfo);
        }

        [Fact]
        public void LicenceFileIsEncryptedAndReadBack()
        {
            string file = Utility.GetCommonDataPath() + @"\license.ini";
            // The machine's existing licence text is kept and written back in the finally block.
            string kept = File.Exists(file) ? File.ReadAllText(file) : null;
            try
            {
                LicenseModel model = new LicenseModel();
                model.UserName = "Ada Tester";
                model.UserEmail = "ada@example.org";
                model.SerialNumber = "SN-7";
                model.Type = LicenseType.Subscription;
                model.Expiration = new DateTime(2027, 1, 2);

                LicenseProvider provider = new LicenseProvider();
                provider.SaveLicense(model);
                // The saved file must not contain the user name as plain text.
                Assert.DoesNotContain("Ada Tester", File.ReadAllText(file));

                LicenseModel read = provider.GetLicense();
                Assert.Equal("Ada Tester", read.UserName);
                Assert.Equal("ada@example.org", read.UserEmail);
                Assert.Equal("SN-7", read.SerialNumber);
                Assert.Equal(LicenseType.Subscription, read.Type);
                Assert.Equal(new DateTime(2027, 1, 2), read.Expiration);

                File.Delete(file);
                // Once the file is gone, GetLicense is expected to return null.
                Assert.Null(provider.GetLicense());
            }
            finally
            {
                if (kept != null)
                    File.WriteAllText(file, kept);
            }
        }
    }
}
