/*
 * Identifies an object in an audit trail value by Guid, localized type name and display name, with
 * an array of NamedValue entries for its properties; PropertyValue.RefObject holds one.
 */
using System;
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.AuditTrailService
{
    [DataContract(Namespace = "http://www.vendor.example/Vms/AuditTrailService/2022/03")]
    public class ObjectReference
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public LocalizedString TypeName { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public NamedValue[] ObjectProperties { get; set; }
    }
}
