using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace EvbeTra
{
    /// <summary>
    /// Asks the vendor's service for the newest version and offers to download it when it is newer
    /// than the running one.
    /// </summary>
    public partial class frmUpdateAvailable : Form
    {
        private CalsaFen.ProductInfo update;

        public frmUpdateAvailable()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True when the offered version is above the installed one.
        /// </summary>
        internal static bool IsNewer(string offered, Version installed)
        {
            return new Version(offered) > installed;
        }

        /// <summary>
        /// The newest version the service offers, or null when the running one is the newest.
        /// </summary>
        internal static CalsaFen.ProductInfo CheckForUpdate()
        {
            using (CalsaFen.Client client = new CalsaFen.Client())
            {
                CalsaFen.ProductInfo info = client.CheckForUpdate();

                if (info != null && IsNewer(info.CurrentVersion, Assembly.GetExecutingAssembly().GetName().Version))
                    return info;
            }

            return null;
        }

        private void frmUpdateAvailable_Load(object sender, EventArgs e)
        {
            try
            {
                update = CheckForUpdate();
            }
            catch (Exception exp)
            {
                Utility.LogMessage(this.GetType(), LogMessageSeverity.ErrorLogOnly, exp, "Unable to check for updates.");
                lblMessage.Text = "Unable to check for updates. Please try again later.";
                return;
            }

            if (update == null)
            {
                lblMessage.Text = "You have the latest version.";
                return;
            }

            lblMessage.Text = string.Format("Version {0} was released on {1}.\nDownload it now?",
                update.CurrentVersion, update.ReleaseDate.ToShortDateString());
            btnDownload.Visible = true;
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.FileName = Path.GetFileName(new Uri(update.DownloadUrl).LocalPath);

            if (dialog.ShowDialog(this) != DialogResult.OK)
                return;

            frmDownload download = new frmDownload();
            download.DownloadUrl = update.DownloadUrl;
            download.Filename = dialog.FileName;

            if (download.ShowDialog(this) == DialogResult.OK)
                this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
