// Stand-in for the vendor's web service: the IService2 contract, doing the work from products.xml.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Xml.Linq;
using CalsaFen;

namespace ServiceStub
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single)]
    public class VendorService : IService2
    {
        private readonly string productsFile;
        private readonly string downloadUrl;
        private readonly string crashLog;
        private readonly Dictionary<string, LicenseInfo> tokens = new Dictionary<string, LicenseInfo>();

        public VendorService(string productsFile, string downloadUrl, string crashLog)
        {
            this.productsFile = productsFile;
            this.downloadUrl = downloadUrl;
            this.crashLog = crashLog;
        }

        public string Version()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        public void CrashReport(string token, string incidentInfo)
        {
            File.AppendAllText(crashLog, string.Format("{0:u} token {1}\n{2}\n\n", DateTime.Now, token, incidentInfo));
        }

        public ProductInfo CheckUpdate(string token, ProductInfo installedVersion)
        {
            return Products().FirstOrDefault(product => product.ProductId == installedVersion.ProductId);
        }

        /// <summary>
        /// The products of the data file, read anew on each call so it can be changed while running.
        /// </summary>
        public ProductInfo[] Products()
        {
            return XDocument.Load(productsFile).Root.Elements("product").Select(product => new ProductInfo
            {
                ProductId = new Guid((string)product.Attribute("id")),
                ProductName = (string)product.Attribute("name"),
                CurrentVersion = (string)product.Attribute("version"),
                ReleaseDate = (DateTime)product.Attribute("released"),
                DownloadUrl = downloadUrl + Uri.EscapeDataString((string)product.Attribute("file"))
            }).ToArray();
        }

        public string GetToken(LicenseInfo licenseInfo)
        {
            string token = Guid.NewGuid().ToString("N");
            tokens[token] = licenseInfo;
            return token;
        }

        /// <summary>
        /// A licence server stand-in: no licence is ever valid here.
        /// </summary>
        public LicenseStates GetLicenseState(string token)
        {
            return LicenseStates.Invalid;
        }
    }
}
