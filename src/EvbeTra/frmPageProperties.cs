using System;
using System.Windows.Forms;

namespace EvbeTra
{
    /// <summary>
    /// Asks the name of a new page, or shows and changes the name and encryption of a page with
    /// the facts of its creation, last update and publication.
    /// </summary>
    public partial class frmPageProperties : Form
    {
        private string currentName;

        public string PageName
        {
            get { return txtName.Text.Trim(); }
        }

        public bool PageEncrypted
        {
            get { return chkEncrypted.Checked; }
        }

        /// <summary>
        /// Asks the name of a new page.
        /// </summary>
        public frmPageProperties()
        {
            InitializeComponent();

            this.Text = "New Page";
            this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, grpDetails.Top);
            grpDetails.Visible = false;
        }

        /// <summary>
        /// Shows the properties of a page; its encryption can be changed only when allowed.
        /// </summary>
        public frmPageProperties(Page page, bool encryptionChangeable)
        {
            InitializeComponent();

            currentName = page.Name;
            txtName.Text = page.Name;
            chkEncrypted.Checked = page.Encrypted;
            chkEncrypted.Enabled = encryptionChangeable;
            lblCreated.Text = string.Format("{0} by {1}", page.CreatedOn, page.CreatedBy);
            lblUpdated.Text = string.Format("{0} by {1}", page.UpdatedOn, page.UpdatedBy);

            if (page.PublishedOn > DateTime.MinValue)
            {
                lblPublished.Text = string.Format("{0} to {1}", page.PublishedOn, ((PublishingService)page.PublishedService).ToString().Replace('_', ' '));
                txtPublishedUrl.Text = page.PublishedUrl;
            }
        }

        /// <summary>
        /// Why a name can't be given to a page, or null when it can: it must not be empty nor
        /// belong to another page.
        /// </summary>
        internal static string CheckPageName(string name, string currentName)
        {
            if (string.IsNullOrEmpty(name))
                return "Please enter a name for the page.";

            if (string.Compare(name, currentName, true) != 0 &&
                Settings.Load().PageNames.Exists(pageName => string.Compare(pageName, name, true) == 0))
                return string.Format("A page named \"{0}\" already exists.", name);

            return null;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string error = CheckPageName(PageName, currentName);

            if (error != null)
            {
                MessageBox.Show(error, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
