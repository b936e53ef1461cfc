/*
 * Tests page management: naming rules in frmPageProperties.CheckPageName, new pages placed under
 * the selected node, renaming a page's file, keeping the encrypted mark in the index, and
 * frmMain's handling of an encrypted page for an anonymous user. Each test starts from a freshly
 * seeded data folder.
 */
using System.IO;
using Xunit;

namespace EvbeTra.Tests
{
    public class PageManagementTests
    {
        [Fact]
        public void PageNameMustBeGivenAndNew()
        {
            TestData.NewSeededDataFolder();

            // CheckPageName returns null for an acceptable name and a message otherwise. The cases
            // show names compared without case, with the second argument as the page's present
            // name: "home" clashes with Home, while "HOME" is accepted when renaming Home itself.
            Assert.NotNull(frmPageProperties.CheckPageName("", null));
            Assert.NotNull(frmPageProperties.CheckPageName("home", null));
            Assert.NotNull(frmPageProperties.CheckPageName("Home", "Alpha"));
            Assert.Null(frmPageProperties.CheckPageName("HOME", "Home"));
            Assert.Null(frmPageProperties.CheckPageName("Alpha", null));
        }

        [Fact]
        public void NewPageIsWrittenUnderTheSelectedPage()
        {
            string folder = TestData.NewSeededDataFolder();
            using (ucIndex index = new ucIndex())
            {
                index.Load();
                index.SelectPage("Home");
                index.NewPage("Alpha");
                // Loading and saving Alpha is expected to write Alpha.lnp. A new index then finds
                // Alpha as Home's first child.
                Page.Load(Utility.GetDataPath("Alpha")).Save();
            }

            Assert.True(File.Exists(Path.Combine(folder, "Alpha.lnp")));
            using (ucIndex index = new ucIndex())
            {
                index.Load();
                Assert.Equal("Alpha", index.Nodes[0].Nodes[0].Text);
            }
        }

        [Fact]
        public void RenameMovesTheFileAndKeepsTheText()
        {
            string folder = TestData.NewSeededDataFolder();
            TestData.WritePage("Beta", "beta text", false);

            Page page = Page.Load(Utility.GetDataPath("Beta"));
            // After a rename and save, the old file must be gone and the text must read back under
            // the new name.
            page.Name = "Gamma";
            page.Save();

            Assert.False(File.Exists(Path.Combine(folder, "Beta.lnp")));
            Assert.Equal("beta text", Page.Load(Utility.GetDataPath("Gamma")).PlainText);
        }

        [Fact]
        public void EncryptedMarkIsKeptInTheIndex()
        {
            TestData.NewSeededDataFolder();
            using (ucIndex index = new ucIndex())
            {
                index.Load();
                index.SelectPage("Home");
                // No Save is called here; the next index is still expected to show the page as
                // encrypted.
                index.CurrentPageEncrypted = true;
            }

            using (ucIndex index = new ucIndex())
            {
                index.Load();
                index.SelectPage("Home");
                Assert.True(index.CurrentPageEncrypted);
            }
        }

        [Fact]
        public void AnonymousUserSeesTheNoticeAndCannotChangeTheEncryptedPage()
        {
            string folder = TestData.NewSeededDataFolder();
            TestData.WritePage("Secret", "hidden words", true);
            // The stored text is kept so the test can prove at the end that the form left the file
            // unchanged.
            string stored = File.ReadAllText(Path.Combine(folder, "Secret.lnp"));
            TestData.LoadLicense(null).SaveFreeUser("Ada", "ada@example.org");
            Settings.Load().UserName = "Anonymous";
            // No update check at the start, so no dialog can wait for an answer.
            Settings.Load().CheckForUpdates = false;

            using (frmMain main = new frmMain())
            {
                main.Show();
                ucIndex index = TestData.Field<ucIndex>(main, "ucIndex1");
                RichTextBoxEx editor = TestData.Field<RichTextBoxEx>(main, "richTextBoxEx1");

                index.SelectPage("Secret");
                // Selecting the encrypted page shows the notice in a read-only editor. Going back
                // to Home must make the editor writable again.
                Assert.Equal(Export.EncryptedNotice, editor.Text);
                Assert.True(editor.ReadOnly);

                index.SelectPage("Home");
                Assert.False(editor.ReadOnly);
            }

            // The page file must be unchanged after the form is disposed.
            Assert.Equal(stored, File.ReadAllText(Path.Combine(folder, "Secret.lnp")));
            Settings.Load().UserName = null;
        }
    }
}
