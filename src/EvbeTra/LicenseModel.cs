/*
 * Holds a user's license data and converts it to and from an encrypted XML string. ToString
 * serializes the public properties under a LicenseInfo root and encrypts the result. The string
 * constructor decrypts such a string and reads each field back by XPath, so the element names on
 * both sides must stay in step.
 */
using System;
using System.Xml;
using System.IO;
using System.Xml.Serialization;
namespace EvbeTra
{
	[XmlRoot("LicenseInfo")]
	public class LicenseModel
	{
		private string userName;
		private string userEmail;
		private Guid productId;
		private LicenseType type;
		private DateTime expiration;
		private string registrationKey;
		private string serialNumber;

		public string UserName
		{
			get { return userName; }
			set { userName = value; }
		}

		public string UserEmail
		{
			get { return userEmail; }
			set { userEmail = value; }
		}

		public Guid ProductId
		{
			get { return productId;}
			set { productId = value; }
		}

		public LicenseType Type
		{
			get { return type; }
			set { type = value; }
		}

		public DateTime Expiration
		{
			get { return expiration; }
			set { expiration = value; }
		}

		public string RegistrationKey
		{
			get { return registrationKey; }
			set { registrationKey = value; }
		}

		public string SerialNumber
		{
			get { return serialNumber; }
			set { serialNumber = value; }
		}

		public  bool IsExpired
		{
			// Days truncates toward zero, so a license only counts as expired once a full day has
			// passed: 12 hours past expiration gives 0 (not expired), while 25 hours past gives -1
			// (expired).
			get { return expiration.Subtract(DateTime.Now).Days < 0; }
		}

		public LicenseModel()
		{
			userName = string.Empty;
			userEmail = string.Empty;
			productId = Guid.Empty;
			type = LicenseType.Free;
			// With DateTime.MinValue, a default-constructed model always reports IsExpired as
			// true.
			expiration = DateTime.MinValue;
			registrationKey = string.Empty;
			serialNumber = string.Empty;
		}

		public LicenseModel(string EncryptedLicenseInfo)
		{
			string info = EncryptionServices.Decrypt(EncryptedLicenseInfo);
			XmlDocument doc = new XmlDocument();
			// A null resolver keeps external entities and DTDs in the decrypted text from being
			// fetched.
			doc.XmlResolver = null;
			doc.LoadXml(info);
			// If any of these elements is missing, SelectSingleNode returns null, and reading
			// InnerText then throws.
			this.userName = doc.SelectSingleNode("/LicenseInfo/UserName").InnerText;
			this.userEmail = doc.SelectSingleNode("/LicenseInfo/UserEmail").InnerText;
			this.productId = new Guid(doc.SelectSingleNode("/LicenseInfo/ProductId").InnerText);
			this.type = (LicenseType) Enum.Parse(typeof(LicenseType),
				doc.SelectSingleNode("/LicenseInfo/Type").InnerText);
			this.expiration = Convert.ToDateTime(doc.SelectSingleNode("/LicenseInfo/Expiration").InnerText);
			this.registrationKey = doc.SelectSingleNode("/LicenseInfo/RegistrationKey").InnerText;
			this.serialNumber = doc.SelectSingleNode("/LicenseInfo/SerialNumber").InnerText;
		}

		public override string ToString()
		{
			XmlSerializer serializer = new XmlSerializer(typeof(LicenseModel));
			StringWriter writer = new StringWriter();
			// IsExpired has no setter, so XmlSerializer leaves it out and only the seven stored
			// fields are written.
			serializer.Serialize(writer, this);
			string serial = writer.ToString();
			writer.Close();
			return EncryptionServices.Encrypt(serial);
		}
	}

	public enum LicenseState
	{
		New,
		Demo,
		Expired,
		Full,
		Invalid
	}
}
