/*
 * Manufacturer and model strings, nested by SystemInformationResult as its OEM information.
 */
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.LicensingService
{
    [DataContract(Namespace = "http://www.vms-vendor.example/Vms/LicensingService/2020/09")]
    public class OemInformation
    {
        [DataMember]
        public string Manufacturer { get; set; }

        [DataMember]
        public string Model { get; set; }
    }
}
