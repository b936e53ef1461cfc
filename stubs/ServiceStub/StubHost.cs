// Stand-in for the vendor's servers: the IService2 web service, the publishing services (store what
// is PUT with Basic credentials, serve it back) and the update download, on one local address.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Text;
using System.Threading;
using CalsaFen;

namespace ServiceStub
{
    public sealed class StubHost : IDisposable
    {
        private WebServiceHost serviceHost;
        private HttpListener listener;
        private string publishFolder;
        private string downloadFolder;

        /// <summary>
        /// Serves the vendor service under baseUrl + "CalsaFen/", publishing under "Publish/" and
        /// the files next to the products file under "Download/"; published files and the crash
        /// log are kept in dataFolder.
        /// </summary>
        public static StubHost Start(string baseUrl, string productsFile, string dataFolder)
        {
            StubHost host = new StubHost();
            host.publishFolder = Path.Combine(dataFolder, "Publish");
            host.downloadFolder = Path.GetDirectoryName(Path.GetFullPath(productsFile));
            Directory.CreateDirectory(host.publishFolder);

            VendorService service = new VendorService(productsFile, baseUrl + "Download/", Path.Combine(dataFolder, "crashreports.log"));
            host.serviceHost = new WebServiceHost(service, new Uri(baseUrl + "CalsaFen/"));
            WebHttpBinding binding = new WebHttpBinding(WebHttpSecurityMode.None);
            binding.HostNameComparisonMode = HostNameComparisonMode.Exact;
            host.serviceHost.AddServiceEndpoint(typeof(IService2), binding, string.Empty).Behaviors.Add(new MonoDispatchBehavior());
            host.serviceHost.Open();

            host.listener = new HttpListener();
            host.listener.Prefixes.Add(baseUrl + "Publish/");
            host.listener.Prefixes.Add(baseUrl + "Download/");
            host.listener.Start();
            new Thread(host.Listen) { IsBackground = true }.Start();

            return host;
        }

        public void Dispose()
        {
            listener.Close();
            serviceHost.Close();
        }

        private void Listen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }

                ThreadPool.QueueUserWorkItem(Serve, context);
            }
        }

        private void Serve(object state)
        {
            HttpListenerContext context = (HttpListenerContext)state;
            try
            {
                Handle(context);
                context.Response.Close();
            }
            catch (Exception exp)
            {
                // A failed request, or a client that went away, ends its connection.
                Console.Error.WriteLine(exp.Message);
                context.Response.Abort();
            }
        }

        private void Handle(HttpListenerContext context)
        {
            string[] segments = context.Request.Url.AbsolutePath.Trim('/').Split('/')
                .Select(segment => Path.GetFileName(Uri.UnescapeDataString(segment))).ToArray();
            string area = segments[0];

            if (area == "Download" && segments.Length == 2 && context.Request.HttpMethod == "GET")
            {
                Send(context.Response, Path.Combine(downloadFolder, segments[1]));
                return;
            }

            if (area != "Publish" || segments.Length != 4 || segments.Skip(1).Any(string.IsNullOrEmpty))
            {
                context.Response.StatusCode = 404;
                return;
            }

            string file = Path.Combine(publishFolder, segments[1], segments[2], segments[3]);
            if (context.Request.HttpMethod == "GET")
            {
                Send(context.Response, file);
                return;
            }

            if (context.Request.HttpMethod != "PUT")
            {
                context.Response.StatusCode = 405;
                return;
            }

            if (!Authorized(context.Request))
            {
                // The body is read first, so the client is not cut off while still sending it.
                context.Request.InputStream.CopyTo(Stream.Null);
                context.Response.StatusCode = 401;
                context.Response.AddHeader("WWW-Authenticate", "Basic realm=\"EvbeTra publishing\"");
                return;
            }

            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using (FileStream stream = File.Create(file))
                context.Request.InputStream.CopyTo(stream);
            context.Response.StatusCode = 201;
        }

        /// <summary>
        /// Any non-empty user name and password given with Basic authentication is accepted.
        /// </summary>
        private static bool Authorized(HttpListenerRequest request)
        {
            string header = request.Headers["Authorization"];
            if (header == null || !header.StartsWith("Basic "))
                return false;

            string[] credentials = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6))).Split(new[] { ':' }, 2);
            return credentials.Length == 2 && credentials[0].Length > 0 && credentials[1].Length > 0;
        }

        private static void Send(HttpListenerResponse response, string file)
        {
            if (!File.Exists(file))
            {
                response.StatusCode = 404;
                return;
            }

            switch (Path.GetExtension(file).ToLowerInvariant())
            {
                case ".html":
                    response.ContentType = "text/html; charset=utf-8";
                    break;
                case ".jpg":
                    response.ContentType = "image/jpeg";
                    break;
                default:
                    response.ContentType = "application/octet-stream";
                    break;
            }

            using (FileStream content = File.OpenRead(file))
            {
                response.ContentLength64 = content.Length;
                content.CopyTo(response.OutputStream);
            }
        }
    }
}
