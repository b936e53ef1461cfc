/*
 * The main window keeps the open page in currentPage, which every handler shares, and the index
 * control calls back into it through delegates set in the constructor to open, add, delete, rename
 * and publish pages. SavePage runs before any step that replaces the page or reads it from disk
 * (opening another page, publishing, exporting, closing), so the editor's changes are written
 * first. For anonymous users an encrypted page shows a notice in read-only mode, and that
 * read-only flag then blocks saving, pasting and changes to encryption. Window bounds are restored
 * on load and stored on close. Minimizing can hide the window to the tray, and a message from a
 * second start brings it back.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace EvbeTra
{
    /// <summary>
    /// Main window: the notebook index on the left, the open page on the right.
    /// </summary>
    public partial class frmMain : Form
    {
        /// <summary>
        /// The page whose content is in the editor. It is null before any page is opened and after
        /// a delete, and most page actions return early when it is null.
        /// </summary>
        private Page currentPage;

        public frmMain()
        {
            InitializeComponent();

            this.Text = License.Load().ProductName;
            // Connects the index's callbacks to this form, so actions in the tree work on the
            // editor and on currentPage.
            ucIndex1.OpenPage = new OpenPageDelegate(OpenPage);
            ucIndex1.AddNewPage = new AddNewPageDelegate(AddNewPage);
            ucIndex1.DeletePage = new DeletePageDelegate(DeletePage);
            ucIndex1.PropertiesPage = new PropertiesPageDelegate(PropertiesPage);
            ucIndex1.PublishPage = new PublishPageDelegate(PublishPage);
            notifyIcon1.Icon = this.Icon;
        }

        #region Pages

        /// <summary>
        /// Keeps the editor's changes to the open page. An encrypted page shown to an anonymous
        /// user is read-only and never saved over.
        /// </summary>
        private void SavePage()
        {
            if (currentPage == null || richTextBoxEx1.ReadOnly)
                return;

            // The editor content goes into the page object first, and then the page is written.
            currentPage.Update(richTextBoxEx1);
            currentPage.Save();
        }

        private void OpenPage(string name)
        {
            // Saves the page being left before currentPage is replaced, so its edits are not lost.
            SavePage();

            currentPage = Page.Load(Utility.GetDataPath(name));
            // Read-only only when the page is encrypted and the settings also mark the user
            // anonymous. For example, an encrypted page opens editable for a user who is not
            // anonymous.
            richTextBoxEx1.ReadOnly = currentPage.Encrypted && Settings.Load().IsAnonymous;

            if (richTextBoxEx1.ReadOnly)
            {
                richTextBoxEx1.Text = Export.EncryptedNotice;
                // Clears Modified so the notice text put in by code is not reported as a change by
                // the user.
                richTextBoxEx1.Modified = false;
            }
            else
            {
                currentPage.Fill(richTextBoxEx1);
            }
        }

        private void AddNewPage()
        {
            frmPageProperties frm = new frmPageProperties();
            if (frm.ShowDialog(this) != DialogResult.OK)
                return;

            ucIndex1.NewPage(frm.PageName);
            // Loading the new name and saving it writes the new page at once, so it exists before
            // the name list is refreshed and the node is selected.
            Page.Load(Utility.GetDataPath(frm.PageName)).Save();
            Settings.Load().RefreshPageNames();
            ucIndex1.SelectPage(frm.PageName);
        }

        private void DeletePage()
        {
            TreeNode node = ucIndex1.CurrentNode;
            if (node == null)
                return;

            if (MessageBox.Show(string.Format("Delete the page \"{0}\" and the pages under it?", node.Text), "Delete Page",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // Dropping currentPage first stops a later SavePage from writing the deleted page
            // back. The editor is made editable and emptied because no page is open.
            currentPage = null;
            richTextBoxEx1.ReadOnly = false;
            richTextBoxEx1.Clear();

            // Removes the page for the selected node and then, recursively, for every node under
            // it, before the tree node itself is removed.
            DeletePages(node);
            Settings.Load().RefreshPageNames();
            ucIndex1.RemoveSelected();
        }

        private void DeletePages(TreeNode node)
        {
            // Pages are found by the tree node's text, so each node's text must match its page
            // name.
            Page.Load(Utility.GetDataPath(node.Text)).Delete();

            foreach (TreeNode child in node.Nodes)
                DeletePages(child);
        }

        private void PropertiesPage()
        {
            if (currentPage == null)
                return;

            // The second argument is false for a read-only page. In that case only the name from
            // the dialog is applied below.
            frmPageProperties frm = new frmPageProperties(currentPage, !richTextBoxEx1.ReadOnly);
            if (frm.ShowDialog(this) != DialogResult.OK)
                return;

            // The old name is kept so the code can tell afterwards whether the tree and the page
            // list need renaming.
            string oldName = currentPage.Name;
            currentPage.Name = frm.PageName;

            if (!richTextBoxEx1.ReadOnly)
            {
                // A changed Encrypted makes Update take the editor's text even when unmodified.
                currentPage.Encrypted = frm.PageEncrypted;
                currentPage.Update(richTextBoxEx1);
            }

            // Saves even when only the name changed.
            currentPage.Save();
            // Gives the index the saved encryption flag of the page.
            ucIndex1.CurrentPageEncrypted = currentPage.Encrypted;

            if (currentPage.Name != oldName)
            {
                ucIndex1.RenameSelected(currentPage.Name);
                Settings.Load().RefreshPageNames();
            }
        }

        private void PublishPage()
        {
            if (currentPage == null)
                return;

            // Writes unsaved edits first, so the publish dialog works with what the editor shows.
            SavePage();
            new frmPublish(currentPage).ShowDialog(this);
        }

        /// <summary>
        /// Appends the clipboard's content to the open page.
        /// </summary>
        private void PasteClipboard()
        {
            if (currentPage == null || richTextBoxEx1.ReadOnly)
                return;

            // Moving the caret to the end with an empty selection makes Paste append instead of
            // replacing selected text.
            richTextBoxEx1.Select(richTextBoxEx1.TextLength, 0);
            richTextBoxEx1.Paste();
            // Marks the editor as changed after the paste done by code.
            richTextBoxEx1.Modified = true;
        }

        /// <summary>
        /// Saves the open page, asks where to export and writes the pages there.
        /// </summary>
        private void ExportPages(Action<Export> exportPages)
        {
            SavePage();

            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Rich Text Format (*.rtf)|*.rtf";
            dialog.DefaultExt = "rtf";

            if (dialog.ShowDialog(this) != DialogResult.OK)
                return;

            // The using block disposes the export once the callback returns, even if the callback
            // throws.
            using (Export export = new Export(dialog.FileName, RichTextBoxStreamType.RichText))
                exportPages(export);
        }

        #endregion

        /// <summary>
        /// Offers a newer version when the service has one; says nothing when it can't be reached.
        /// </summary>
        private void CheckForUpdates()
        {
            try
            {
                // A non-null result means a newer version exists.
                if (frmUpdateAvailable.CheckForUpdate() != null)
                    new frmUpdateAvailable().ShowDialog(this);
            }
            catch (Exception exp)
            {
                // Failures are only logged, so loading the form goes on.
                Utility.LogMessage(this.GetType(), LogMessageSeverity.ErrorLogOnly, exp, "Unable to check for updates.");
            }
        }

        private void RestoreWindow()
        {
            this.Show();
            // Show alone leaves a minimized window minimized, so the state is set back to Normal.
            if (this.WindowState == FormWindowState.Minimized)
                this.WindowState = FormWindowState.Normal;
            this.Activate();
            // Hidden last: while it is shown again the form still reports Minimized, and frmMain_Resize
            // leaves it alone only while the icon is visible.
            notifyIcon1.Visible = false;
        }

        #region Windows Events

        private void frmMain_Load(object sender, EventArgs e)
        {
            Settings settings = Settings.Load();

            // An empty size means no bounds were stored yet, so the designer's size and position
            // are kept.
            if (!settings.WinSize.IsEmpty)
            {
                this.Location = settings.WinLocation;
                this.Size = settings.WinSize;
            }

            if (!string.IsNullOrEmpty(settings.DefaultFont))
                richTextBoxEx1.Font = new Font(settings.DefaultFont, settings.DefaultFontSize);

            ucIndex1.Load();
            // Starts with the home page selected.
            ucIndex1.SelectPage(ucIndex1.HomePage);

            if (settings.CheckForUpdates)
                CheckForUpdates();
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            SavePage();
            // Keeps the nodes' expanded marks.
            ucIndex1.Save();

            Settings settings = Settings.Load();
            // When the window is maximized or minimized, RestoreBounds gives the normal-state
            // bounds, so a minimized size is never stored.
            Rectangle bounds = this.WindowState == FormWindowState.Normal ? this.Bounds : this.RestoreBounds;
            settings.WinLocation = bounds.Location;
            settings.WinSize = bounds.Size;
            settings.Save();
        }

        private void frmMain_Resize(object sender, EventArgs e)
        {
            // Hides to the tray only when the setting is on. Otherwise a minimize behaves as
            // usual.
            if (this.WindowState == FormWindowState.Minimized && Settings.Load().MinimizeToTray && !notifyIcon1.Visible)
            {
                notifyIcon1.Visible = true;
                this.Hide();
            }
        }

        private void notifyIcon1_Click(object sender, EventArgs e)
        {
            RestoreWindow();
        }

        private void exportPageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each export item passes its own call. The lambda reads the selected node only when
            // the export runs, after the file dialog closes.
            ExportPages(export => export.ExportPage(ucIndex1.CurrentNode));
        }

        private void exportSectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportPages(export => export.ExportSection(ucIndex1.CurrentNode));
        }

        private void exportAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportPages(export => export.ExportAll(ucIndex1.Nodes));
        }

        private void autoPasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each click opens a new monitor, which calls PasteClipboard to append clipboard
            // content.
            frmClipboardMonitor monitor = new frmClipboardMonitor();
            monitor.Paste = new frmClipboardMonitor.PasteDelegate(PasteClipboard);
            monitor.Show(this);
        }

        private void richTextBoxEx1_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            // A link whose text names a page, ignoring case, opens that page. For example, link
            // "Home" matches the page "home". Any other link goes to the shell.
            if (Settings.Load().PageNames.Exists(name => string.Compare(name, e.LinkText, true) == 0))
            {
                ucIndex1.SelectPage(e.LinkText);
                return;
            }

            try
            {
                // Hands the link text to the shell. A failure is logged and shown to the user.
                Process.Start(e.LinkText);
            }
            catch (Exception exp)
            {
                Utility.LogMessage(this.GetType(), LogMessageSeverity.ErrorWithNotify, exp, "Unable to open {0}", e.LinkText);
            }
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SavePage();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new frmAboutBox().ShowDialog(this);
        }

        #endregion

        /// <summary>
        /// A second start of the program asks this one to show itself.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // After restoring, the message is still passed to the base handler.
            if (m.Msg == WinAPI.WM_SHOWFIRSTINSTANCE)
                RestoreWindow();

            base.WndProc(ref m);
        }
    }
}
