/*
 * Carries a user's license details (name, email, serial number, registration code, product and
 * install identifiers) as a data contract for DataContractSerializer, as used by WCF.
 */
using System;
using System.Runtime.Serialization;

namespace CalsaFen
{
    /// <summary>
    /// The explicit Name and Namespace set this contract's serialized identity, so changing either
    /// stops it matching peers that expect the current contract.
    /// </summary>
    [DataContract(Name = "LicenseInfo", Namespace = "http://www.vendor.example/wcf/2011/02")]
    public class LicenseInfo
    {
        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string UserEmail { get; set; }

        [DataMember]
        public string SerialNumber { get; set; }

        [DataMember]
        public string RegistrationCode { get; set; }

        [DataMember]
        public Guid ProductId { get; set; }

        [DataMember]
        public Guid InstallId { get; set; }
    }
}
