/*
 * Talks to a remote web service over a REST-style WCF channel. It sends license details to obtain
 * a token, then uses that token to check for updates, query the license state and send crash
 * reports. The constructor builds the channel factory and one channel that all calls share, and
 * Dispose closes the factory. The token is kept in the loaded settings object; it is fetched on
 * the first read of Token and fetched again whenever UpdateLicense runs.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Web;
using CalsaFen;

namespace CalsaFen
{
    class Client : IDisposable
    {
        private IService2 channel;
        private WebChannelFactory<IService2> cf;
        /// <summary>
        /// License.Load returns one shared instance, so GetToken reads the same registration
        /// details as the rest of the application.
        /// </summary>
        private EvbeTra.License license = EvbeTra.License.Load();
        private EvbeTra.Settings settings = EvbeTra.Settings.Load();

        public string Token
        {
            get 
            {
                // A token is requested only when none is stored; once set, the same value is
                // reused for every later call.
                if (this.settings.Token == null)
                    GetToken();

                return this.settings.Token; 
            }
        }

        public Client()
        {
            string endpoint = EvbeTra.Properties.Settings.Default.ServiceUrl;
            WebHttpBinding binding = new WebHttpBinding(WebHttpSecurityMode.None);
            binding.UseDefaultWebProxy = true;

            // Credentials are set on the process-wide default proxy, so every request that uses it
            // sends the current Windows user's credentials, not only this channel.
            if (System.Net.WebRequest.DefaultWebProxy != null)
            {
                System.Net.WebRequest.DefaultWebProxy.Credentials = 
                    System.Net.CredentialCache.DefaultCredentials;
            }

            cf = new WebChannelFactory<IService2>(binding, new Uri(endpoint));
            channel = cf.CreateChannel();
        }       

        public void Dispose()
        {
            if (cf != null)
                cf.Close();
        }

        private void GetToken()
        {
            LicenseInfo info = new LicenseInfo();
            info.UserName = this.license.UserName;
            info.UserEmail = this.license.UserEmail;
            info.SerialNumber = this.license.SerialNumber;
            info.RegistrationCode = this.license.RegistrationKey;
            info.ProductId = this.license.ApplicationId;
            // Guid.Empty is sent when the registry value cannot be read or the settings mark the
            // install as portable.
            info.InstallId = GetMachineGuid();
            
            this.settings.Token = this.channel.GetToken(info);
        }

        private Guid GetMachineGuid()
        {
            Guid result = Guid.Empty;

            if (!EvbeTra.Properties.Settings.Default.Portable)
            {
                try
                {
                    Microsoft.Win32.RegistryKey rkLocalMachine = Microsoft.Win32.Registry.LocalMachine;
                    Microsoft.Win32.RegistryKey rkSoftware = rkLocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Cryptography");
                    // Any failure here, such as the key or value being absent, is swallowed by the
                    // empty catch and leaves result at Guid.Empty.
                    result = new Guid(rkSoftware.GetValue("MachineGuid").ToString());
                }
                catch { }
            }
            
            return result;
        }      

        public string Version()
        {
            return channel.Version();
        }

        public void CrashReport(string information)
        {
            this.channel.CrashReport(this.settings.Token, information);
        }

        public void UpdateLicense()
        {
            GetToken();
        }

        public ProductInfo CheckForUpdate()
        {
            //Request for the latest version information
            ProductInfo requestUpdate = new ProductInfo();
            requestUpdate.ProductId = this.license.ApplicationId;
            requestUpdate.CurrentVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            requestUpdate.DownloadUrl = string.Empty;
            requestUpdate.ProductName = string.Empty;
            requestUpdate.ReleaseDate = DateTime.Now;
            
            return this.channel.CheckUpdate(this.Token, requestUpdate);
        }

        public LicenseStates GetLicenseState()
        {
            return this.channel.GetLicenseState(this.Token);
        }
    }
}
