extern alias stub;

using System;
using System.IO;
using CalsaFen;
using Xunit;

namespace EvbeTra.Tests
{
    public class ClientTests : IClassFixture<ServiceFixture>
    {
        private readonly ServiceFixture service;

        public ClientTests(ServiceFixture service)
        {
            this.service = service;
            TestData.LoadLicense(null).SaveFreeUser("Ada", "ada@example.org");
        }

        [Fact]
        public void VersionIsTheServicesOwn()
        {
            // VendorService.Version returns the version of its own assembly, the one that holds
            // StubHost, so the client must hand that string back as it is.
            using (Client client = new Client())
                Assert.Equal(typeof(stub::ServiceStub.StubHost).Assembly.GetName().Version.ToString(), client.Version());
        }

        [Fact]
        public void CheckForUpdateGetsATokenAndTheNewestVersion()
        {
            // Clearing the saved token makes CheckForUpdate fetch a new one, which the next
            // assertion expects to find stored.
            Settings.Load().Token = null;
            using (Client client = new Client())
            {
                ProductInfo update = client.CheckForUpdate();

                Assert.NotNull(Settings.Load().Token);
                Assert.Equal("1.1.0.0", update.CurrentVersion);
                Assert.Equal("http://localhost:8731/Download/EvbeTraSetup.msi", update.DownloadUrl);
            }
        }

        [Fact]
        public void CrashReportLandsInTheServiceLog()
        {
            using (Client client = new Client())
            {
                // The token is read before the report is sent, because the service logs each
                // report as "{time} token {token}", a line break, then the text.
                string token = client.Token;
                client.CrashReport("boom at line 7");

                string log = File.ReadAllText(Path.Combine(service.DataFolder, "crashreports.log"));
                Assert.Contains("boom at line 7", log);
                Assert.Contains(token, log);
            }
        }

        [Fact]
        public void CrashReportWithoutATokenLandsWithItsWholeText()
        {
            Settings.Load().Token = null;
            // The report holds quotes, slashes, angle brackets and a line break, all expected in
            // the log unchanged.
            string report = "System.IO.IOException: \"/proc/x.rtf\"\n   at <Module>.Export ()";
            using (Client client = new Client())
                client.CrashReport(report);

            // With no token, the log line must read "token " with nothing after it, so the service
            // has to bind the missing token as empty. A second client then checks that the service
            // still answers.
            Assert.Contains("token \n" + report, File.ReadAllText(Path.Combine(service.DataFolder, "crashreports.log")));
            using (Client client = new Client())
                Assert.NotNull(client.Version());
        }

        [Fact]
        public void LicenceStateIsAlwaysInvalid()
        {
            using (Client client = new Client())
                Assert.Equal(CalsaFen.LicenseStates.Invalid, client.GetLicenseState());
        }

        [Fact]
        public void UpdateIsOfferedOnlyWhenNewerThanTheRunningVersion()
        {
            Assert.NotNull(frmUpdateAvailable.CheckForUpdate());

            string products = File.ReadAllText(service.ProductsFile);
            // The service rereads the products file on every call, so this change applies at once.
            // The finally block restores the file for the other tests sharing the fixture.
            File.WriteAllText(service.ProductsFile, products.Replace("version=\"1.1.0.0\"", "version=\"1.0.0.0\""));
            try
            {
                Assert.Null(frmUpdateAvailable.CheckForUpdate());
                Assert.False(frmUpdateAvailable.IsNewer("1.0.2.3", new Version(1, 0, 2, 3)));
                Assert.True(frmUpdateAvailable.IsNewer("1.0.10.0", new Version(1, 0, 9, 9999)));
            }
            finally
            {
                File.WriteAllText(service.ProductsFile, products);
            }
        }
    }
}
