/*
 * Registration dialog in which both buttons first require a non-blank name and e-mail, then pass
 * the trimmed values to the object from License.Load(). On success the result is OK and the dialog
 * closes, while a failed paid registration keeps it open for another try.
 */
using System;
using System.Windows.Forms;

namespace EvbeTra
{
    /// <summary>
    /// Shown while the copy is unregistered: registers the free edition, or a paid one with a
    /// serial number and registration key. Closing it unregistered ends the program.
    /// </summary>
    public partial class frmDemo : Form
    {
        public frmDemo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the warning itself, so callers just return when this is false. Text made only of
        /// spaces counts as blank.
        /// </summary>
        private bool NameAndEmailGiven()
        {
            if (txtName.Text.Trim().Length == 0 || txtEmail.Text.Trim().Length == 0)
            {
                MessageBox.Show("Please enter your name and e-mail address.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        private void btnRegisterFree_Click(object sender, EventArgs e)
        {
            if (!NameAndEmailGiven())
                return;

            License.Load().SaveFreeUser(txtName.Text.Trim(), txtEmail.Text.Trim());
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            if (!NameAndEmailGiven())
                return;

            // The key and serial are passed untrimmed, unlike the name and e-mail.
            if (!License.Load().SaveRegistration(txtName.Text.Trim(), txtEmail.Text.Trim(), txtKey.Text, txtSerial.Text))
            {
                MessageBox.Show("The serial number and registration key are not valid.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // The designer gives this button the Cancel result, so that is what the caller sees.
            this.Close();
        }
    }
}
