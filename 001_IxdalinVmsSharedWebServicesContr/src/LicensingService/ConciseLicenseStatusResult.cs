/*
 * Summarises a licence: state and data source as raw ints, product and installation strings,
 * activation and expiration dates, the nearest feature-licence expiration and the licensed
 * software versions.
 */
using System;
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.LicensingService
{
    [DataContract(Namespace = "http://www.vms-vendor.example/Vms/LicensingService/2020/09")]
    public class ConciseLicenseStatusResult
    {
        [DataMember]
        public int LicenseState { get; set; }

        [DataMember]
        public string ProductFamily { get; set; }

        [DataMember]
        public string ProductEdition { get; set; }

        [DataMember]
        public string InstallationSite { get; set; }

        [DataMember]
        public string InstallationComment { get; set; }

        /// <summary>
        /// Non-nullable DateTime, so an unset date is sent as DateTime.MinValue rather than being
        /// left out.
        /// </summary>
        [DataMember]
        public DateTime ActivationDate { get; set; }

        [DataMember]
        public DateTime ExpirationDate { get; set; }

        [DataMember]
        public DateTime ClosestExpirationDateOfAnyFeatureLicense { get; set; }
        
        [DataMember]
        public string[] LicensedSoftwareVersions { get; set; }

        [DataMember]
        public int LicenseDataSource { get; set; }
    }
}
