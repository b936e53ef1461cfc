/*
 * Tests Export by writing index pages to an RTF file and loading that file back into a
 * RichTextBox. The Exported helper loads a fresh ucIndex, runs the given export calls, and returns
 * the file path once both the index and the export are disposed. The tests check the order of
 * whole-tree exports, title formatting, that a section export is limited to its subtree, and that
 * an anonymous user gets the encrypted-page notice instead of the text.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace EvbeTra.Tests
{
    public class ExportTests
    {
        private static string Exported(Action<Export, ucIndex> exportPages)
        {
            // A new file name for each call keeps the two exports in one test apart.
            string file = Path.Combine(Path.GetTempPath(), "EvbeTra.Tests", Guid.NewGuid().ToString("N") + ".rtf");
            using (ucIndex index = new ucIndex())
            using (Export export = new Export(file, RichTextBoxStreamType.RichText))
            {
                index.Load();
                exportPages(export, index);
            }
            return file;
        }

        [Fact]
        public void ExportWritesUnderlinedTitlesAndTextsInTreeOrder()
        {
            TestData.NewSeededDataFolder();
            // Delta gets a page file but is never placed with NewPage, so the order below expects
            // it after the Home branch, which holds Alpha and Beta under it.
            TestData.WritePage("Alpha", "alpha text", false);
            TestData.WritePage("Beta", "beta text", false);
            TestData.WritePage("Delta", "delta text", false);
            using (ucIndex index = new ucIndex())
            {
                index.Load();
                index.SelectPage("Home");
                index.NewPage("Alpha");
                index.SelectPage("Alpha");
                index.NewPage("Beta");
            }

            using (RichTextBox rtf = new RichTextBox())
            {
                rtf.LoadFile(Exported((export, index) => export.ExportAll(index.Nodes)));
                string text = rtf.Text;
                // IndexOf is case-sensitive, so "Alpha" does not match "alpha text". Each position
                // must be larger than the one before it.
                int[] order = { text.IndexOf("Home"), text.IndexOf("Alpha"), text.IndexOf("alpha text"), text.IndexOf("Beta"), text.IndexOf("beta text"), text.IndexOf("Delta"), text.IndexOf("delta text") };
                for (int i = 1; i < order.Length; i++)
                    Assert.True(order[i - 1] < order[i], text);

                // The first four characters of the title are expected underlined at 14 points; the
                // same span of the page text is not underlined.
                rtf.Select(text.IndexOf("Beta"), 4);
                Assert.True(rtf.SelectionFont.Underline);
                Assert.Equal(14, rtf.SelectionFont.SizeInPoints);
                rtf.Select(text.IndexOf("beta text"), 4);
                Assert.False(rtf.SelectionFont.Underline);

                // Exporting the Alpha section is expected to include Alpha's own subtree (Beta's
                // text) but not its parent Home or the unrelated Delta.
                rtf.LoadFile(Exported((export, index) => { index.SelectPage("Alpha"); export.ExportSection(index.CurrentNode); }));
                Assert.DoesNotContain("Home", rtf.Text);
                Assert.Contains("beta text", rtf.Text);
                Assert.DoesNotContain("Delta", rtf.Text);
            }
        }

        [Fact]
        public void EncryptedPageExportedByAnonymousUserShowsTheNotice()
        {
            TestData.NewSeededDataFolder();
            TestData.WritePage("Secret", "hidden words", true);
            // The finally block resets the user name, so later tests do not run as Anonymous.
            Settings.Load().UserName = "Anonymous";
            try
            {
                using (RichTextBox rtf = new RichTextBox())
                {
                    rtf.LoadFile(Exported((export, index) => { index.SelectPage("Secret"); export.ExportPage(index.CurrentNode); }));
                    Assert.Contains(Export.EncryptedNotice, rtf.Text);
                    Assert.DoesNotContain("hidden words", rtf.Text);
                }
            }
            finally
            {
                Settings.Load().UserName = null;
            }
        }
    }
}
