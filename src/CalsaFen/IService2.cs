using System.ServiceModel;
using System.ServiceModel.Web;

namespace CalsaFen
{
    /// <summary>
    /// Clients build request URLs from these UriTemplate strings, so renaming a template or moving
    /// a token between path and query breaks existing callers.
    /// </summary>
    [ServiceContract(Namespace = "http://www.productvendor.example/wcf/2011/02")]
    public interface IService2
    {
        [OperationContract, WebGet(UriTemplate = "Version")]
        string Version();

        /// <summary>
        /// WebInvoke with no Method given is a POST; the token comes from the query string and
        /// incidentInfo from the request body.
        /// </summary>
        [OperationContract, WebInvoke(UriTemplate = "CrashReport?token={token}")]
        void CrashReport(string token, string incidentInfo);

        /// <summary>
        /// The token is a path segment here, unlike CrashReport, and the installed ProductInfo is
        /// sent as the body.
        /// </summary>
        [OperationContract, WebInvoke( UriTemplate = "CheckUpdate/{token}")]
        ProductInfo CheckUpdate(string token, ProductInfo installedVersion);

        [OperationContract, WebGet(UriTemplate = "Products")]
        ProductInfo[] Products();

        [OperationContract, WebInvoke(UriTemplate = "GetToken")]
        string GetToken( LicenseInfo licenseInfo );

        [OperationContract(), WebInvoke(UriTemplate = "GetLicenseState/{token}")]
        LicenseStates GetLicenseState( string token );
    }

    /// <summary>
    /// These numbers differ from EvbeTra.LicenseStates (Expired is 3 here, 2 there), so a value
    /// cast across the two enums maps to the wrong state.
    /// </summary>
    public enum LicenseStates
    {
        Free = 0,
        Premium = 1,
        Subscription = 2,
        Expired = 3,
        Invalid = 4
    }
}
