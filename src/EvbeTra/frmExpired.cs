using System;
using System.Windows.Forms;

namespace EvbeTra
{
    /// <summary>
    /// Shown when the subscription has expired: renews it with a new serial number and key for
    /// the registered name and e-mail. Closing it without renewing ends the program.
    /// </summary>
    public partial class frmExpired : Form
    {
        public frmExpired()
        {
            InitializeComponent();
        }

        private void frmExpired_Load(object sender, EventArgs e)
        {
            lblLicense.Text = License.Load().LicenseInfo;
        }

        private void btnRenew_Click(object sender, EventArgs e)
        {
            License license = License.Load();

            if (!license.SaveRegistration(license.UserName, license.UserEmail, txtKey.Text, txtSerial.Text))
            {
                MessageBox.Show("The serial number and registration key are not valid.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
