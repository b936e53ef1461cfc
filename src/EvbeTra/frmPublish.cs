/*
 * Publishes a page to a chosen publishing service and records where it went. The constructor fills
 * the service list and, for a page published before, shows the last publication and preselects its
 * service. Picking a service fills the login fields from Credentials, and the Publish button
 * checks them and calls the static Publish. Publish saves the login, converts the page to HTML in
 * a fresh temporary folder, uploads every file there and updates the page only after all uploads
 * succeed.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using EvbeTra.Helpers;

namespace EvbeTra
{
    /// <summary>
    /// Publishes a page as HTML with its pictures to a publishing service, with the user's login
    /// for that service, remembered in Credentials.
    /// </summary>
    public partial class frmPublish : Form
    {
        private Page page;

        public frmPublish(Page page)
        {
            InitializeComponent();

            this.page = page;
            this.Text = "Publish " + page.Name;

            cboService.DisplayMember = "Name";
            cboService.ValueMember = "Id";
            cboService.DataSource = NameValue.EnumToList(typeof(PublishingService));

            // DateTime.MinValue marks a page that was never published.
            if (page.PublishedOn > DateTime.MinValue)
            {
                lblLastPublished.Text = string.Format("Last published on {0} to {1}:\n{2}", page.PublishedOn,
                    ((PublishingService)page.PublishedService).ToString().Replace('_', ' '), page.PublishedUrl);
                // Selecting the service also runs cboService_SelectedIndexChanged, which fills in
                // that service's saved login.
                cboService.SelectedValue = (PublishingService)page.PublishedService;
            }
        }

        /// <summary>
        /// Sends the page's HTML and pictures with HTTP PUT to the service's folder of the user and
        /// records the publication in the page. Throws when any file can't be sent; the page is
        /// then left as it was.
        /// </summary>
        internal static void Publish(Page page, PublishingService service, string user, string password)
        {
            // The login is saved before any upload, so it is kept even when publishing fails.
            Credentials.Load().AddUpdateLogin(service.ToString(), user, password);

            // A new Guid in "N" form gives a folder name of 32 hex digits, so no upload picks up
            // files from an earlier run.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            RTFDocument document = new RTFDocument(page.RtfText, page.Name + ".rtf");
            document.SaveAsHtml(folder);

            // For example, base + "X/" + "a b" → base + "X/a%20b/"; both the folder and the page
            // URL are built from this address.
            string address = Properties.Settings.Default.PublishUrl + service + "/" + Uri.EscapeDataString(user) + "/";
            using (WebClient client = new WebClient())
            {
                client.Credentials = new NetworkCredential(user, password);
                // Every file in the folder is sent, so the HTML and its pictures go to the same
                // folder.
                foreach (string file in Directory.GetFiles(folder))
                    client.UploadFile(address + Uri.EscapeDataString(Path.GetFileName(file)), "PUT", file);
            }

            // These fields are set only after the upload loop, so a failed upload leaves the page
            // unchanged.
            page.PublishedOn = DateTime.Now;
            page.PublishedUrl = address + Uri.EscapeDataString(document.FileNameWithoutExtension + ".html");
            page.PublishedService = (int)service;
            page.Save();
        }

        private void cboService_SelectedIndexChanged(object sender, EventArgs e)
        {
            Credential login;
            // The lookup must use the same key as AddUpdateLogin, which is service.ToString().
            if (cboService.SelectedValue != null &&
                Credentials.Load().Logins.TryGetValue(cboService.SelectedValue.ToString(), out login))
            {
                txtUser.Text = login.username;
                txtPassword.Text = login.password;
            }
            else
            {
                txtUser.Text = string.Empty;
                txtPassword.Text = string.Empty;
            }
        }

        private void btnPublish_Click(object sender, EventArgs e)
        {
            // The user name is trimmed but the password is not, so a password of spaces is
            // accepted.
            if (txtUser.Text.Trim().Length == 0 || txtPassword.Text.Length == 0)
            {
                MessageBox.Show("Please enter your user name and password for the service.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                this.Cursor = Cursors.WaitCursor;
                Publish(page, (PublishingService)cboService.SelectedValue, txtUser.Text.Trim(), txtPassword.Text);
            }
            catch (Exception exp)
            {
                Utility.LogMessage(this.GetType(), LogMessageSeverity.ErrorWithNotify, exp, "Unable to publish the page.\n{0}", exp.Message);
                // On failure the dialog stays open so the user can retry.
                return;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

            MessageBox.Show("The page was published to:\n" + page.PublishedUrl, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
