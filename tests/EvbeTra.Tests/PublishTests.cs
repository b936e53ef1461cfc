/*
 * Tests frmPublish.Publish against the service fixture, which listens on the address that the
 * program's settings use. One test publishes a page with formatting, a page link, a URL and a
 * picture, then checks the returned URL, the served HTML, the saved picture and the publication
 * details stored on the page. The others check that the login is written to credentials.ini
 * without the plain password and reads back whole, and that a refused publication throws
 * WebException and changes neither the page nor its file. ForgetCredentials clears the cached
 * Credentials before each test.
 */
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Security;
using Xunit;

namespace EvbeTra.Tests
{
    public class PublishTests : IClassFixture<ServiceFixture>
    {
        /// <summary>
        /// xUnit creates this fixture once and shares it across every test in the class.
        /// </summary>
        private readonly ServiceFixture service;

        public PublishTests(ServiceFixture service)
        {
            this.service = service;
        }

        private static void ForgetCredentials()
        {
            // Nulls the private static cache, so the next Credentials.Load reads the file again.
            typeof(Credentials).GetField("credentials", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        [Fact]
        public void PublishedPageIsServedBackAndRecorded()
        {
            TestData.NewSeededDataFolder();
            ForgetCredentials();
            // The RTF holds bold text, a [[Alpha]] page link, a URL and a PNG picture.
            string rtf = @"{\rtf1\ansi Trip {\b bold} [[Alpha]] and http://example.org/map here\par " + RTFDocumentTests.PictureRtf() + "}";
            // The RTF is escaped so that it stays valid inside the XML Text element.
            File.WriteAllText(Utility.GetDataPath("Road Notes"), "<Page><PageId>" + Guid.NewGuid() + "</PageId><Text>" + SecurityElement.Escape(rtf) + "</Text></Page>");
            Page page = Page.Load(Utility.GetDataPath("Road Notes"));

            frmPublish.Publish(page, PublishingService.Google_Docs, "ada lovelace", "s3cret");

            // The URL is built from the service, the user and the page name, with spaces encoded
            // as %20.
            Assert.Equal("http://localhost:8731/Publish/Google_Docs/ada%20lovelace/Road%20Notes.html", page.PublishedUrl);
            string html = new WebClient().DownloadString(page.PublishedUrl);
            Assert.Contains("<a href=\"http://Alpha\">Alpha</a>", html);
            Assert.Contains("<a href=\"http://example.org/map\">http://example.org/map</a>", html);
            Assert.Contains("<strong>bold</strong>", html);
            // The picture is named after the page, followed by the counter 1.
            Assert.Contains("src=\"Road Notes1.jpg\"", html);
            Assert.True(File.Exists(Path.Combine(service.DataFolder, "Publish", "Google_Docs", "ada lovelace", "Road Notes1.jpg")));

            Page read = Page.Load(Utility.GetDataPath("Road Notes"));
            Assert.Equal((int)PublishingService.Google_Docs, read.PublishedService);
            Assert.Equal(page.PublishedUrl, read.PublishedUrl);
            // The five-minute window allows for a slow test run.
            Assert.True(read.PublishedOn > DateTime.Now.AddMinutes(-5));
        }

        [Fact]
        public void LoginIsRememberedEncrypted()
        {
            string folder = TestData.NewSeededDataFolder();
            ForgetCredentials();
            Page page = TestData.WritePage("Memo", "memo text", false);

            // The password contains '|' characters, and the read-back below checks that it returns
            // whole.
            frmPublish.Publish(page, PublishingService.EvbeTra, "ada", "s3|cr|et");

            Assert.DoesNotContain("s3|cr|et", File.ReadAllText(Path.Combine(folder, "credentials.ini")));
            ForgetCredentials();
            // After the cache is forgotten, Load reads credentials.ini, and logins are keyed by
            // service name.
            Credential login = Credentials.Load().Logins["EvbeTra"];
            Assert.Equal("ada", login.username);
            Assert.Equal("s3|cr|et", login.password);
        }

        [Fact]
        public void RefusedPublicationLeavesThePageAsItWas()
        {
            TestData.NewSeededDataFolder();
            ForgetCredentials();
            Page page = TestData.WritePage("Draft", "draft text", false);
            string stored = File.ReadAllText(Utility.GetDataPath("Draft"));

            // An empty password is refused by the service, and the refusal surfaces as a
            // WebException.
            Assert.Throws<WebException>(() => frmPublish.Publish(page, PublishingService.EvbeTra, "ada", ""));

            // Publication details are left unset when publishing fails.
            Assert.Equal(DateTime.MinValue, page.PublishedOn);
            Assert.Equal(stored, File.ReadAllText(Utility.GetDataPath("Draft")));
        }
    }
}
