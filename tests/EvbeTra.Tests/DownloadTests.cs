/*
 * Checks that closing frmDownload while a download is under way ends its download thread. A local
 * HttpListener on port 8732 serves each request on its own thread through SendInTwoHalves. That
 * method sends the first 2 KB of a 4 KB file, then holds the rest until a shared event is set. The
 * test waits until the form's progress label starts with "Downloaded", closes the form, releases
 * the event, and expects the thread from the form's thrDownload field to finish within a minute.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace EvbeTra.Tests
{
    public class DownloadTests
    {
        /// <summary>
        /// Sends half of a 4 KB file at once and the other half when rest is set.
        /// </summary>
        private static void SendInTwoHalves(HttpListenerContext context, WaitHandle rest)
        {
            try
            {
                byte[] half = new byte[2048];
                // Declaring the full 4096 bytes tells the client the file is not complete after
                // the first half.
                context.Response.ContentLength64 = 2 * half.Length;
                context.Response.OutputStream.Write(half, 0, half.Length);
                // Flushing pushes the first half out now, so the client can report progress while
                // the second half is held back.
                context.Response.OutputStream.Flush();
                rest.WaitOne();
                context.Response.OutputStream.Write(half, 0, half.Length);
                context.Response.Close();
            }
            catch (Exception)
            {
                // The client went away.
            }
        }

        [Fact]
        public void ClosingTheWindowDuringADownloadStopsIt()
        {
            TestData.NewDataFolder();
            // A single event is shared by every serving thread. Setting it once releases every
            // response that is waiting.
            ManualResetEvent rest = new ManualResetEvent(false);
            using (HttpListener server = new HttpListener())
            {
                server.Prefixes.Add("http://localhost:8732/");
                server.Start();
                new Thread(() =>
                {
                    try
                    {
                        // The loop ends only when GetContext throws, which happens once the
                        // listener is disposed at the end of the using block.
                        while (true)
                        {
                            HttpListenerContext context = server.GetContext();
                            // Each request gets its own thread, so a response blocked on the event
                            // does not stop the accept loop.
                            new Thread(() => SendInTwoHalves(context, rest)) { IsBackground = true }.Start();
                        }
                    }
                    catch (Exception)
                    {
                        // The server stopped.
                    }
                }) { IsBackground = true }.Start();

                frmDownload download = new frmDownload();
                download.DownloadUrl = "http://localhost:8732/EvbeTraSetup.msi";
                download.Filename = Path.Combine(Path.GetTempPath(), "EvbeTra.Tests", Guid.NewGuid().ToString("N") + ".msi");
                download.Show();
                Label progress = TestData.Field<Label>(download, "lblProgress");
                // The test runs on the form's thread, so it pumps messages with DoEvents;
                // otherwise the label could never change and the loop would never end.
                while (!progress.Text.StartsWith("Downloaded"))
                    Application.DoEvents();
                Thread thread = TestData.Field<Thread>(download, "thrDownload");

                // The form is closed while the download still waits for its second half. The event
                // is set only afterwards, so the server threads can finish and nothing is left
                // blocked.
                download.Close();
                rest.Set();

                // Join returns false if the thread is still running after one minute.
                Assert.True(thread.Join(TimeSpan.FromMinutes(1)));
            }
        }
    }
}
