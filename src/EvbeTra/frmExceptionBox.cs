using System;
using System.Windows.Forms;

namespace EvbeTra
{
    /// <summary>
    /// Shows an unhandled error. Quit returns Abort, Continue returns Ignore; Send Report sends the
    /// details to the vendor's service.
    /// </summary>
    public partial class frmExceptionBox : Form
    {
        public frmExceptionBox(Exception exception)
        {
            InitializeComponent();

            txtMessage.Text = exception.Message;
            txtDetails.Text = exception.ToString();
        }

        private void btnSendReport_Click(object sender, EventArgs e)
        {
            try
            {
                using (CalsaFen.Client client = new CalsaFen.Client())
                {
                    client.CrashReport(txtDetails.Text);
                }

                btnSendReport.Enabled = false;
                btnSendReport.Text = "Report Sent";
            }
            catch (Exception exp)
            {
                Utility.LogMessage(this.GetType(), LogMessageSeverity.ErrorLogOnly, exp, "Unable to send the error report.");
                btnSendReport.Text = "Not Sent";
            }
        }
    }
}
