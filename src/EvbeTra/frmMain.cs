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
        }

        #region Pages

        /// <summary>
        /// Keeps the editor's changes to the open page.
        /// </summary>
        private void SavePage()
        {
            if (currentPage == null)
                return;

            currentPage.Update(richTextBoxEx1);
            currentPage.Save();
        }

        private void OpenPage(string name)
        {
            SavePage();

            currentPage = Page.Load(Utility.GetDataPath(name));
            currentPage.Fill(richTextBoxEx1);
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
