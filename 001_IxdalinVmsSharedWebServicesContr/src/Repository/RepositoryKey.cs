/*
 * Key of a repository entry: type numbers, owner and reference ids, an element Guid, a version, a
 * history flag and a delta version range.
 */
using System;
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.Repository
{
    [DataContract(Namespace = "http://www.vms-vendor.example/Vms/Repository/2019/7")]
    public class RepositoryKey
    {
        [DataMember]
        public long SetType { get; set; }

        [DataMember]
        public int Style { get; set; }

        [DataMember]
        public int Option { get; set; }

        [DataMember]
        public ulong TypeCode { get; set; }

        /// <summary>
        /// Owner and Ref are RepositoryObjectId references and may be null.
        /// </summary>
        [DataMember]
        public RepositoryObjectId Owner { get; set; }

        [DataMember]
        public RepositoryObjectId Ref { get; set; }

        [DataMember]
        public Guid Element { get; set; }

        [DataMember]
        public int Version { get; set; }

        [DataMember]
        public bool History { get; set; }

        /// <summary>
        /// Plain ints; nothing here keeps DeltaStartVersion at or below DeltaEndVersion.
        /// </summary>
        [DataMember]
        public int DeltaStartVersion { get; set; }

        [DataMember]
        public int DeltaEndVersion { get; set; }
    }
}
