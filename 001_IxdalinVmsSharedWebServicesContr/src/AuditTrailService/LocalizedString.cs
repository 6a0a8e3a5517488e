/*
 * Pairs an Id with a Value string; NamedValue and ObjectReference use it for names and type names.
 */
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.AuditTrailService
{
    [DataContract(Namespace = "http://www.vendor.example/Vms/AuditTrailService/2022/03")]
    public class LocalizedString
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string Value { get; set; }
    }
}
