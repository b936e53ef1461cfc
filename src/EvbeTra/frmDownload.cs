/*
 * Downloads a file from DownloadUrl into Filename on a worker thread and shows its progress.
 * Loading the form starts the thread. After each chunk is written, a synchronous Invoke updates
 * the bar and label on the UI thread. When the transfer ends, Finished closes the form with OK on
 * success or Cancel on error. Stop, or closing the window, aborts the thread instead, and Stop
 * sets the result to Abort. DownloadUrl and Filename must be set before the form is shown.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Net;
using System.IO;

namespace EvbeTra
{
    public partial class frmDownload : Form
    {
        #region Properties

        private Thread thrDownload;
        /// <summary>
        /// The stream and response fields are kept so the finally block in Download can close
        /// whatever was opened before a failure or abort.
        /// </summary>
        private Stream strResponse;
        private Stream strLocal;
        private HttpWebRequest webRequest;
        private HttpWebResponse webResponse;
        /// <summary>
        /// Static, so it is shared by every instance of the form.
        /// </summary>
        static int PercentProgress;

        #endregion

        public string DownloadUrl { get; set; }
        public string Filename { get; set; }

        public frmDownload()
        {
            InitializeComponent();
        }

        #region Threaded Events

        private delegate void FinishedCallback(bool success);
        private delegate void UpdateProgressCallback(long BytesRead, long TotalBytes);

        private void Finished(bool success)
        {
            if (success)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }

            this.Close();
        }

        private void UpdateProgress(long BytesRead, long TotalBytes)
        {
            // A length of zero or less, such as the -1 reported when the server sends no length,
            // shows only the byte count.
            if (TotalBytes <= 0)
            {
                this.lblProgress.Text = "Downloaded " + BytesRead;
                return;
            }

            // The product is computed as a long before dividing; for example, 1024 of 4096 bytes
            // gives 102400 / 4096 = 25. Math.Min keeps the bar at 100 if more bytes arrive than
            // the reported size.
            PercentProgress = Math.Min(100, Convert.ToInt32((BytesRead * 100) / TotalBytes));
            this.prgDownload.Value = PercentProgress;
            this.lblProgress.Text = "Downloaded " + BytesRead + " out of " + TotalBytes + " (" + PercentProgress + "%)";
        }

        private void Download()
        {
            bool success = false;
            using (WebClient client = new WebClient())
            {
                try
                {
                    // Create a request for the specified remote file name
                    webRequest = (HttpWebRequest)WebRequest.Create(this.DownloadUrl);
                    webRequest.Proxy = WebRequest.DefaultWebProxy;

                    if (webRequest.Proxy != null)
                        webRequest.Proxy.Credentials = CredentialCache.DefaultCredentials;

                    // Send the request to the server and retrieve the WebResponse object 
                    webResponse = (HttpWebResponse)webRequest.GetResponse();

                    // Once the WebResponse object has been retrieved, get the size of the file
                    long fileSize = webResponse.ContentLength;

                    // The size comes from the first response, while the bytes themselves are read
                    // from a second request made through WebClient.
                    strResponse = client.OpenRead(this.DownloadUrl);

                    //Create a new file stream where we will be saving the data (local drive)
                    strLocal = new FileStream(this.Filename, FileMode.Create, FileAccess.Write, FileShare.None);

                    // It will store the current number of bytes read
                    int bytesSize = 0;
                    byte[] downBuffer = new byte[2048];

                    while ((bytesSize = strResponse.Read(downBuffer, 0, downBuffer.Length)) > 0)
                    {
                        strLocal.Write(downBuffer, 0, bytesSize);
                        // Progress reports the local file's length, which is the total written so
                        // far. Invoke blocks this thread until the UI has updated.
                        this.Invoke(new UpdateProgressCallback(this.UpdateProgress), new object[] { strLocal.Length, fileSize });
                    }

                    success = true;
                }
                catch (ThreadAbortException)
                { }
                catch (System.Exception exp)
                {
                    Utility.LogMessage(this.GetType(), LogMessageSeverity.ErrorWithNotify, exp, "Error occurred trying to download software install package.");
                }
                finally
                {
                    // When the above code has ended, close the streams
                    if (strResponse != null)
                        strResponse.Close();

                    if (strLocal != null)
                        strLocal.Close();

                    if (webResponse != null)
                        webResponse.Close();
                }
            }

            // On Abort, the runtime rethrows ThreadAbortException at the end of its catch block.
            // After the finally runs, this line is not reached, and the form's own handler sets
            // the result.
            this.Invoke(new FinishedCallback(this.Finished), new object[] { success });
        }

        #endregion

        #region Windows Events

        private void btnStop_Click(object sender, EventArgs e)
        {
            if (thrDownload != null)
                thrDownload.Abort();

            this.DialogResult = DialogResult.Abort;
            this.Close();
        }

        private void frmDownload_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing the window stops the download as Stop does, so the thread never calls the
            // closed form.
            if (thrDownload != null)
                thrDownload.Abort();
        }

        private void frmDownload_Load(object sender, EventArgs e)
        {
            this.lblProgress.Text = "Download Starting";
            thrDownload = new Thread(new ThreadStart(this.Download));
            thrDownload.Start();
        }

        #endregion
    }      
}
