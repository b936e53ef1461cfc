/*
 * About dialog that fills its labels when it loads. The version label gets the assembly version
 * and a build date derived from it. The edition and license labels come from License.Load(), and
 * the update button opens frmUpdateAvailable modally.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace EvbeTra {
    internal partial class frmAboutBox : Form {

        public frmAboutBox() {
            InitializeComponent();
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            string url = e.Link.LinkData as string;
            System.Diagnostics.Process.Start(url);
        }

        void frmAboutBox_Load(object sender, EventArgs e) {
            lblVersion.Text = string.Format("Version {0} ({1})",
                Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                Utility.DateCompiled(Assembly.GetExecutingAssembly().GetName().Version).ToShortDateString());

            License license = License.Load();
            lblEdition.Text = license.ProductName;
            lblLicense.Text = license.LicenseInfo;
        }

        private void btnCheckUpdates_Click(object sender, EventArgs e) {
            frmUpdateAvailable frm = new frmUpdateAvailable();
            frm.ShowDialog();
        }
    }
}
