/*
 * Tells whether an audit-trailed configuration was Saved or Activated; None = 0 is the value a
 * field of this type holds when left unset.
 */
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.AuditTrailService
{
    [DataContract(Namespace = "http://www.vendor.example/Vms/AuditTrailService/2022/03")]
    public enum AuditTrailServiceChangeType
    {
        [EnumMember]
        None = 0,

        [EnumMember]
        Saved = 1,

        [EnumMember]
        Activated = 2
    }
}
