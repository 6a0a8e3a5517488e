/*
 * Fault detail of the licensing service, made of a message and an int status code.
 */
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.LicensingService
{
    [DataContract(Namespace = "http://www.vms-vendor.example/Vms/LicensingService/2020/09")]
    public class LicensingFault
    {
        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public int StatusCode { get; set; }
    }
}
