/*
 * Holds fault codes for the audit trail service; DatabaseError, at 0, is its only member.
 */
using System.Runtime.Serialization;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.AuditTrailService
{
    [DataContract(Namespace = "http://www.vendor.example/Vms/AuditTrailService/2022/03")]
    public enum AuditTrailFaultCode
    {
        [EnumMember]
        DatabaseError = 0
    }
}
