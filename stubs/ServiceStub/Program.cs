// Stand-in for the vendor's servers, run on this machine: see StubHost.
using System;
using System.IO;
using System.Threading;

namespace ServiceStub
{
    static class Program
    {
        /// <summary>
        /// Arguments, all optional: base address (http://localhost:8731/), products file
        /// (products.xml beside the program) and data folder (data beside the program).
        /// </summary>
        static void Main(string[] args)
        {
            string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            string baseUrl = args.Length > 0 ? args[0] : "http://localhost:8731/";
            string productsFile = args.Length > 1 ? args[1] : Path.Combine(baseDirectory, "products.xml");
            string dataFolder = args.Length > 2 ? args[2] : Path.Combine(baseDirectory, "data");

            using (StubHost.Start(baseUrl, productsFile, dataFolder))
            {
                Console.WriteLine("Service stand-in listening on {0}", baseUrl);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
