/*
 * Holds one named property of a referenced object: a DomainType string, a localized name, and the
 * value as plain text.
 */
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.AuditTrailService
{
    [DataContract(Namespace = "http://www.vendor.example/Vms/AuditTrailService/2022/03")]
    public class NamedValue
    {
        [DataMember]
        public string DomainType { get; set; }

        [DataMember]
        public LocalizedString Name { get; set; }

        [DataMember]
        public string Value { get; set; }
    }
}
