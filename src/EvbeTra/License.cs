using System;

namespace EvbeTra
{
    /// <summary>
    /// One instance per process. The first Load builds it from the provider it receives, and later
    /// calls return that instance and ignore their provider argument.
    /// </summary>
    public class License
    {
        #region Properties

        private ILicenseProvider provider = null;
        private static Guid applicationId = new Guid("F8B164DE-436C-4c7f-9A8C-244015A3EC63");
        private static License license = null;
        private LicenseModel licenseModel = null;
        private LicenseStates state = LicenseStates.None;
        private string licenseInfo = string.Empty;
        private string productName = string.Empty;

        /// <summary>
        /// Determines if the license is in a valid state (Free, Premium, or Subscription).
        /// </summary>
        public bool IsValid
        {
            // True for every state except Invalid, including None and Expired, so callers must
            // also check IsExpired.
            get { return !(this.state == LicenseStates.Invalid); }
        }

        /// <summary>
        /// Determines if the license is the premium or subscription (paid) version.
        /// </summary>
        public bool IsPremium
        {
            get { return this.state == LicenseStates.Premium; }
        }

        /// <summary>
        /// Determines if the license has expired and the user should be
        /// prompted to renew in order to keep using the software.
        /// </summary>
        public bool IsExpired
        {
            get { return this.state == LicenseStates.Expired; }
        }

        /// <summary>
        /// The application id specific to this licensed software.
        /// </summary>
        public Guid ApplicationId
        {
            get { return License.applicationId; }
        }

        /// <summary>
        /// Name of the registered user.
        /// </summary>
        public string UserName
        {
            get { return this.licenseModel.UserName; }
        }

        /// <summary>
        /// Email of the registered user.
        /// </summary>
        public string UserEmail
        {
            get { return this.licenseModel.UserEmail; }
        }

        /// <summary>
        /// Serial number of the software or subscription renewal.
        /// </summary>
        public string SerialNumber
        {
            get { return this.licenseModel.SerialNumber; }
        }

        /// <summary>
        /// Encrypted key that validates the registration credentials.
        /// </summary>
        public string RegistrationKey
        {
            get { return this.licenseModel.RegistrationKey; }
        }

        /// <summary>
        /// Indicates Free, Premium, or Subscription license.
        /// </summary>
        public LicenseType Type
        {
            get { return this.licenseModel.Type; }
        }

        /// <summary>
        /// Name displayed in application title.
        /// </summary>
        public string ProductName
        {
            get { return this.productName; }
        }

        /// <summary>
        /// Text for MessageBox-like "Registration and License Agreement"
        /// </summary>
        public string LicenseInfo
        {
            get { return this.licenseInfo; }
        }      

        #endregion

        private License()
        { }

        /// <summary>
        /// Loads the license information using the default license provider.
        /// Calling this method will create an instsance of the license object for
        /// the proper operation of the application.
        /// </summary>
        /// <returns>Return a read-only licence object with the current license settings.</returns>
        public static License Load()
        {
            return License.Load(new LicenseProvider());
        }

        public static License Load(ILicenseProvider provider)
        {
            if (license == null)
            {
                license = new License();
                license.provider = provider;
                license.licenseModel = license.provider.GetLicense();

                // No stored license gets a Free one, saved at once. It has no user name or email,
                // so SetLicenseState marks it Invalid until SaveFreeUser or SaveRegistration runs.
                if (license.licenseModel == null)
                    license.CreateNewLicense();

                license.SetLicenseState();
            }

            return license;
        }

        #region Private Methods

        private void SetLicenseState()
        {
            // Defaults are reset on every run, because each save calls this again.
            this.productName = "EvbeTra Free Edition";
            this.licenseInfo = string.Empty;

            // These checks come before the type check, so even a Free license without a name or
            // email is Invalid.
            if (!this.licenseModel.ProductId.Equals(this.ApplicationId) || 
                string.IsNullOrEmpty(this.licenseModel.UserName) ||
                string.IsNullOrEmpty(this.licenseModel.UserEmail))
            {
                this.state = LicenseStates.Invalid;
                return;
            }

            this.licenseInfo = string.Format("This software is registered to:\n{0}\n{1}",
                                                licenseModel.UserName,
                                                licenseModel.UserEmail);

            if (this.licenseModel.Type == LicenseType.Free)
            {
                this.state = LicenseStates.Free;
                return;
            }

            // Only the presence of the serial and key is checked here. The key is matched against
            // the name only in SaveRegistration.
            if (string.IsNullOrEmpty(this.licenseModel.SerialNumber) ||
                string.IsNullOrEmpty(this.licenseModel.RegistrationKey))
            {
                this.state = LicenseStates.Invalid;
                return;
            }

            this.licenseInfo += string.Format("\nSerial number: {0}", licenseModel.SerialNumber);

            int days;

            if (this.licenseModel.Type == LicenseType.Subscription)
            {
                // TimeSpan.Days truncates toward zero. An expiration 12 hours ago gives 0 and
                // stays Premium, while 30 hours ago gives -1 and becomes Expired.
                days = this.licenseModel.Expiration.Subtract(DateTime.Now).Days;

                if (days < 0)
                {
                    this.licenseInfo += "\nSubscription has expired";
                    this.state = LicenseStates.Expired;
                }
                else
                {
                    this.licenseInfo += string.Format("\n{0} days remaining", days);
                    this.state = LicenseStates.Premium;
                }

                this.productName = "EvbeTra Subscription Edition";
            }
            else
            {
                this.state = LicenseStates.Premium;
                this.productName = "EvbeTra Premium Edition";
            }
        }

        /// <summary>
        /// Sets the specified date for the expiration of the license.
        /// For example: Set license expiration to 1/1/2011 for a subscription renewal.
        /// </summary>
        public void SetExpiration(DateTime expiration)
        {
            // Saving also recomputes the state and the displayed product text.
            this.licenseModel.Expiration = expiration;
            SaveLicense();
        }

        private void CreateNewLicense()
        {
            this.licenseModel = new LicenseModel();
            this.licenseModel.ProductId = this.ApplicationId;
            this.licenseModel.Type = LicenseType.Free;

            this.provider.SaveLicense(licenseModel);
        }

        private void SaveLicense()
        {
            this.provider.SaveLicense(this.licenseModel);
            SetLicenseState();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Registers the user for the free edition and clears any previous registration.
        /// </summary>
        /// <param name="name">Name of the user.</param>
        /// <param name="email">Email of the user.</param>
        /// <returns>Always true.</returns>
        public bool SaveFreeUser(string name, string email)
        {
            // The name and email are not checked. Empty values are saved and then make the license
            // Invalid.
            licenseModel.UserName = name;
            licenseModel.UserEmail = email;
            licenseModel.Type = LicenseType.Free;

            // Make sure not to store previous registration information.
            licenseModel.RegistrationKey = string.Empty;
            licenseModel.SerialNumber = string.Empty;

            SaveLicense();

            return true;
        }

        /// <summary>
        /// Saves the registration to the license
        /// </summary>
        public bool SaveRegistration(string name, string email, string registration, string serialNumber)
        {
            LicenseType type = LicenseType.Free;

            if (ValidLicenseKey(this.ApplicationId, name, serialNumber, registration, ref type))
            {
                this.licenseModel.UserName = name;
                this.licenseModel.UserEmail = email;
                this.licenseModel.SerialNumber = serialNumber;
                this.licenseModel.ProductId = this.ApplicationId;
                this.licenseModel.Type = type;
                // A new subscription expires now, so after one day it reads as Expired unless
                // SetExpiration sets a later date.
                this.licenseModel.Expiration = DateTime.Now;
                this.licenseModel.RegistrationKey = registration;
                
                SaveLicense();

                return true;
            }

            return false;
        }

        /// <summary>
        /// Null or empty gives an empty string. Otherwise the value is trimmed and uppercased, so
        /// keys ignore case and surrounding spaces in the name and serial.
        /// </summary>
        private string Strip(string str)
        {
            if(string.IsNullOrEmpty(str))
                return string.Empty;

            return str.Trim().ToUpper();
        }

        private string GetLicenseKey(Guid application, LicenseType type, string name, string serialNumber)
        {
            // The key input is the application GUID text, the type name, then the stripped name
            // and serial. For name " ab " and serial "x1", the input ends in "PremiumABX1". The
            // email is not part of the key.
            string cryptData = application.ToString() + type.ToString() + Strip(name) + Strip(serialNumber);
            return EncryptionServices.CreateKey(cryptData);            
        }

        public bool ValidLicenseKey(Guid application, string name, string serialNumber, string key, ref LicenseType type)
        {
            // Generate the keys for the premium and subscription license types
            string premiumKey = this.GetLicenseKey(application, LicenseType.Premium, name, serialNumber);
            string subscriptionKey = this.GetLicenseKey(application, LicenseType.Subscription, name, serialNumber);

            string keyToValidate = Strip(key);

            // Equals is ordinal and the submitted key is uppercased. So a match happens only when
            // CreateKey returns no lowercase letters.
            if (keyToValidate.Equals(premiumKey))
            {
                type = LicenseType.Premium;
                return true;
            }

            // Premium is tried first, so it wins if both keys were ever equal.
            if (keyToValidate.Equals(subscriptionKey))
            {
                type = LicenseType.Subscription;
                return true;
            }

            return false;
        }    
   
        #endregion   
    }
}
