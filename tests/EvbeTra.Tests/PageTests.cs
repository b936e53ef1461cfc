/*
 * Exercises how a page is written through an editor with Update, stored with Save, reloaded with
 * Load and shown again with Fill. Each test first points Settings at a fresh data folder from
 * TestData, so pages left by earlier tests cannot affect it. The tests check three things:
 * encrypted text never appears in the file but reads back unchanged; a page whose stored text
 * cannot be decrypted keeps that text and its encrypted flag when renamed; and Fill underlines
 * other page names and URLs and raises LinkClicked for them.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace EvbeTra.Tests
{
    public class PageTests
    {
        [Fact]
        public void EncryptedPageIsStoredEncryptedAndReadBack()
        {
            // The new folder becomes Settings.DataFolder, so GetDataPath resolves "Secret" inside
            // it.
            TestData.NewDataFolder();
            string path = Utility.GetDataPath("Secret");

            Page page = Page.Load(path);
            using (RichTextBoxEx editor = new RichTextBoxEx())
            {
                editor.Text = "launch codes 1234";
                // The editor is marked as changed, as a user's edit would leave it, before Update
                // reads it.
                editor.Modified = true;
                page.Encrypted = true;
                page.Update(editor);
            }
            page.Save();

            // The raw file must not hold the plain words, which shows that Save wrote the text in
            // cipher form.
            Assert.DoesNotContain("launch codes", File.ReadAllText(path));

            Page read = Page.Load(path);
            Assert.True(read.Encrypted);
            // PlainText is the decrypted text, while Text (checked in the next test) is the stored
            // form.
            Assert.Equal("launch codes 1234", read.PlainText);
            using (RichTextBoxEx editor = new RichTextBoxEx())
            {
                read.Fill(editor);
                // Trailing line breaks that Fill may leave in the editor are ignored in the
                // comparison.
                Assert.Equal("launch codes 1234", editor.Text.TrimEnd('\n'));
            }
        }

        [Fact]
        public void PageThatCannotBeDecryptedKeepsItsStoredTextWhenChanged()
        {
            TestData.NewDataFolder();
            // Not Base64, so it fails to decrypt every time; a cipher of another key gives garbage
            // instead about once in 256 runs.
            string stored = "damaged, not a cipher";
            // The page XML is written directly, with Encrypted set to true and a Text that cannot
            // be decrypted.
            File.WriteAllText(Utility.GetDataPath("Locked"), "<Page><PageId>" + Guid.NewGuid() + "</PageId><Text>" + stored + "</Text><Encrypted>true</Encrypted></Page>");

            Page page = Page.Load(Utility.GetDataPath("Locked"));
            page.Name = "Renamed";
            // Even though Encrypted is cleared here, the checks below expect the flag to stay true
            // and the stored text to stay unchanged.
            page.Encrypted = false;
            page.Save();

            // Save after the rename writes the file under the new name, so the page is read back
            // from there.
            Page read = Page.Load(Utility.GetDataPath("Renamed"));
            Assert.Equal(stored, read.Text);
            Assert.True(read.Encrypted);
        }

        [Fact]
        public void FillLinksOtherPageNamesAndUrls()
        {
            TestData.NewSeededDataFolder();
            Page page = Page.Load(Utility.GetDataPath("Notes"));
            // The editor is shown on a form so that the character positions used by ClickAt come
            // from a laid-out control.
            using (Form form = new Form())
            using (ClickableEditor editor = new ClickableEditor())
            {
                editor.Dock = DockStyle.Fill;
                form.Controls.Add(editor);
                form.Show();
                editor.Text = "See Home and http://example.org/a b";
                editor.Modified = true;
                page.Update(editor);
                page.Save();
                // The page names are refreshed so that the list includes the seeded Home page,
                // which Fill links.
                Settings.Load().RefreshPageNames();

                string clicked = null;
                editor.LinkClicked += (sender, e) => clicked = e.LinkText;
                Page.Load(Utility.GetDataPath("Notes")).Fill(editor);

                // Offsets in "See Home and ..." are: 4..7 is "Home", 0..2 is "See", and the URL
                // starts at 13, so 15..17 falls inside it.
                editor.Select(4, 4);
                Assert.True(editor.SelectionFont.Underline);
                editor.Select(0, 3);
                Assert.False(editor.SelectionFont.Underline);
                editor.Select(15, 3);
                Assert.True(editor.SelectionFont.Underline);
                // The underlining that Fill applies must not count as a user change.
                Assert.False(editor.Modified);

                editor.Select(0, 0);
                editor.ClickAt(6);
                Assert.Equal("Home", clicked);
                editor.ClickAt(20);
                // The link ends at the space before "b", so only the part up to "/a" is reported.
                Assert.Equal("http://example.org/a", clicked);
                clicked = null;
                editor.ClickAt(1);
                Assert.Null(clicked);
            }
        }

        /// <summary>
        /// Exposes a left click at a given character by calling the protected OnMouseUp.
        /// </summary>
        private class ClickableEditor : RichTextBoxEx
        {
            public void ClickAt(int index)
            {
                Point point = GetPositionFromCharIndex(index);
                // GetPositionFromCharIndex gives the character's top-left corner, so the click is
                // moved 2 pixels inward to land on the character.
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, point.X + 2, point.Y + 2, 0));
            }
        }
    }
}
