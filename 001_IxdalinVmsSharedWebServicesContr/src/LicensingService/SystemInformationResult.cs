/*
 * Returns the software version, locking code, product family and subfamily, and a nested
 * OemInformation.
 */
using System;
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.LicensingService
{
    [DataContract(Namespace = "http://www.vms-vendor.example/Vms/LicensingService/2020/09")]
    public class SystemInformationResult
    {
        /// <summary>
        /// System.Version is not a data contract, so the serializer writes it through its
        /// serializable fields.
        /// </summary>
        [DataMember]
        public Version SoftwareVersion { get; set; }

        [DataMember]
        public string LockingCode { get; set; }

        [DataMember]
        public string ProductFamily { get; set; }

        [DataMember]
        public string ProductSubFamily { get; set; }

        [DataMember]
        public OemInformation OemInformation { get; set; }
    }
}
