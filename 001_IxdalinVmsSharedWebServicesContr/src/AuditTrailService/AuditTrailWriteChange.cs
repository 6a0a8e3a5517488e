/*
 * Records one change to one object for the audit trail: the kind of change, the object by type
 * name, display name and network address, the property changed, and its values before and after.
 */
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.AuditTrailService
{
    [DataContract(Namespace = "http://www.vendor.example/Vms/AuditTrailService/2022/03")]
    public class AuditTrailWriteChange
    {
        [DataMember]
        public ChangeType ChangeType { get; set; }

        [DataMember]
        public string ChangedObjectAssemblyQualifiedName { get; set; }

        [DataMember]
        public string ChangedObjectDisplayName { get; set; }

        [DataMember]
        public string ChangedObjectNetworkAddress { get; set; }

        [DataMember]
        public PropertyType ChangedPropertyType { get; set; }

        [DataMember]
        public string ChangedPropertyName { get; set; }

        /// <summary>
        /// A PropertyValue carries a string and an object reference, so both the old and the new
        /// value can name an object.
        /// </summary>
        [DataMember]
        public PropertyValue OldValue { get; set; }

        [DataMember]
        public PropertyValue NewValue { get; set; }
    }
}
