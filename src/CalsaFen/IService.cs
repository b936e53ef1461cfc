/*
 * Declares a WCF web-service contract: GET endpoints return the service version and the product
 * list, while invoke endpoints take crash reports, issue a license id, and check for updates.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Web;
using EvbeTra;
namespace CalsaFen
{
	[ServiceContract]
	internal interface IService
	{
		[OperationContract, WebGet(UriTemplate = "Version")]
		string Version();

		[OperationContract, WebInvoke(UriTemplate = "CrashReport?token={token}")]
		void CrashReport(string token, string incidentInfo);

		[OperationContract, WebInvoke(UriTemplate = "GetLicenseId")]
		Guid GetLicenseId(LicenseInfo licenseInfo);

		/// <summary>
		/// The token arrives as a path segment here, but as a query-string value in CrashReport.
		/// </summary>
		[OperationContract, WebInvoke(UriTemplate = "CheckUpdate/{token}")]
		ProductInfo CheckUpdate(string token, ProductInfo installedVersion);

		[OperationContract, WebGet(UriTemplate = "Products")]
		ProductInfo[] Products();
	}
}
