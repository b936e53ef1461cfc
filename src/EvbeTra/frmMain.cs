using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace EvbeTra
{
    /// <summary>
    /// Main window: the notebook index on the left, the open page on the right.
    /// </summary>
    public partial class frmMain : Form
    {
        private Page currentPage;

        public frmMain()
        {
            InitializeComponent();

            this.Text = License.Load().ProductName;
            ucIndex1.OpenPage = new OpenPageDelegate(OpenPage);
            ucIndex1.AddNewPage = new AddNewPageDelegate(AddNewPage);
            ucIndex1.DeletePage = new DeletePageDelegate(DeletePage);
            ucIndex1.PropertiesPage = new PropertiesPageDelegate(PropertiesPage);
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

            currentPage.Update(richTextBoxEx1);
            currentPage.Save();
        }

        private void OpenPage(string name)
        {
            SavePage();

            currentPage = Page.Load(Utility.GetDataPath(name));
            richTextBoxEx1.ReadOnly = currentPage.Encrypted && Settings.Load().IsAnonymous;

            if (richTextBoxEx1.ReadOnly)
            {
                richTextBoxEx1.Text = Export.EncryptedNotice;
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

            currentPage = null;
            richTextBoxEx1.ReadOnly = false;
            richTextBoxEx1.Clear();

            DeletePages(node);
            Settings.Load().RefreshPageNames();
            ucIndex1.RemoveSelected();
        }

        private void DeletePages(TreeNode node)
        {
            Page.Load(Utility.GetDataPath(node.Text)).Delete();

            foreach (TreeNode child in node.Nodes)
                DeletePages(child);
        }

        private void PropertiesPage()
        {
            if (currentPage == null)
                return;

            frmPageProperties frm = new frmPageProperties(currentPage, !richTextBoxEx1.ReadOnly);
            if (frm.ShowDialog(this) != DialogResult.OK)
                return;

            string oldName = currentPage.Name;
            currentPage.Name = frm.PageName;

            if (!richTextBoxEx1.ReadOnly)
            {
                // A changed Encrypted makes Update take the editor's text even when unmodified.
                currentPage.Encrypted = frm.PageEncrypted;
                currentPage.Update(richTextBoxEx1);
            }

            currentPage.Save();
            ucIndex1.CurrentPageEncrypted = currentPage.Encrypted;

            if (currentPage.Name != oldName)
            {
                ucIndex1.RenameSelected(currentPage.Name);
                Settings.Load().RefreshPageNames();
            }
        }

        #endregion

        #region Windows Events

        private void frmMain_Load(object sender, EventArgs e)
        {
            ucIndex1.Load();
            ucIndex1.SelectPage(ucIndex1.HomePage);
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            SavePage();
            // Keeps the nodes' expanded marks.
            ucIndex1.Save();
        }

        private void richTextBoxEx1_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            if (Settings.Load().PageNames.Exists(name => string.Compare(name, e.LinkText, true) == 0))
            {
                ucIndex1.SelectPage(e.LinkText);
                return;
            }

            try
            {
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
            if (m.Msg == WinAPI.WM_SHOWFIRSTINSTANCE)
            {
                this.Show();
                if (this.WindowState == FormWindowState.Minimized)
                    this.WindowState = FormWindowState.Normal;
                this.Activate();
            }

            base.WndProc(ref m);
        }
    }
}
