using System;
using System.Runtime.Serialization;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.DataAccess
{
    [DataContract(Namespace = "http://www.vendor.example/Vms/DataAccess/2013/11")]
    public class Configuration
    {
        /// <summary>
        /// The authentication group of the signed-in user.
        /// </summary>
        [DataMember]
        public AuthenticationGroup SessionGroup { get; set; }

        [DataMember]
        public ConfigurationEntity[] Entities { get; set; }
    }

    [DataContract(Namespace = "http://www.vendor.example/Vms/DataAccess/2013/11")]
    public class ConfigurationEntity
    {
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// The entity that this one is configured under, for example the recorder of a camera.
        /// </summary>
        [DataMember]
        public Guid ParentId { get; set; }

        [DataMember]
        public EntityTypeAll EntityType { get; set; }

        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// A camera's line on its recorder, counted from 1.
        /// </summary>
        [DataMember]
        public int LineNumber { get; set; }

        /// <summary>
        /// The session group's denied directives on this entity: bit n (byte n / 8, bit n % 8)
        /// stands for the Directive of value n.
        /// </summary>
        [DataMember]
        public DenialBytes Denials { get; set; }
    }
}
