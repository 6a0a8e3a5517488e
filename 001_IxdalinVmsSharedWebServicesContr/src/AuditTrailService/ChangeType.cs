/*
 * Lists the kinds of change an AuditTrailWriteChange can record, covering whole objects, list
 * items and system changes; Modified = 0 is what an unset field holds.
 */
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.AuditTrailService
{
    [DataContract(Namespace = "http://www.vendor.example/Vms/AuditTrailService/2022/03")]
    public enum ChangeType
    {
        [EnumMember]
        Modified = 0,

        [EnumMember]
        Created = 1,

        [EnumMember]
        Deleted = 2,

        [EnumMember]
        ListItemAdded = 3,

        [EnumMember]
        ListItemRemoved = 4,

        [EnumMember]
        SystemChanged = 5
    }
}
