/*
 * Identifies a user by login name and user group name, both plain strings.
 */
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.AuditTrailService
{
    [DataContract(Namespace = "http://www.vendor.example/Vms/AuditTrailService/2022/03")]
    public class UserInfo
    {
        [DataMember]
        public string LoginName { get; set; }

        [DataMember]
        public string UserGroupName { get; set; }
    }
}
