/*
 * Pairs a lock code selector with its value, both kept as plain strings.
 */
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.LicensingService
{
    [DataContract(Namespace = "http://www.vms-vendor.example/Vms/LicensingService/2020/09")]
    public class LicenseLockCodeResult
    {
        [DataMember]
        public string LockCodeSelector { get; set; }

        [DataMember]
        public string LockCodeValue { get; set; }
    }
}
