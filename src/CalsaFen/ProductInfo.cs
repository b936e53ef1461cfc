/*
 * Data contract that Client.CheckForUpdate sends to the service as its update request and receives
 * back as the reply.
 */
using System;

//Various WCF Service related references.
using System.ServiceModel;
using System.ServiceModel.Web;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Runtime.Serialization;
using System.Security.Cryptography;

namespace CalsaFen
{
    /// <summary>
    /// Name and Namespace set the XML names used on the wire and must match the service's contract.
    /// </summary>
    [DataContract(Name = "ProductInfo", Namespace = "http://www.vendor.example/wcf/2011/02")]
    public class ProductInfo
    {
        [DataMember]
        public Guid ProductId { get; set; }

        [DataMember]
        public string ProductName { get; set; }

        [DataMember]
        public string CurrentVersion { get; set; }

        [DataMember]
        public DateTime ReleaseDate { get; set; }

        [DataMember]
        public string DownloadUrl { get; set; }
    }
}
