/*
 * Holds a changed property's value as a string Value, an ObjectReference, or both, since nothing
 * in this class ties the two together.
 */
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.AuditTrailService
{
    [DataContract(Namespace = "http://www.vendor.example/Vms/AuditTrailService/2022/03")]
    public class PropertyValue
    {
        [DataMember]
        public string Value { get; set; }

        [DataMember]
        public ObjectReference RefObject { get; set; }
    }
}
