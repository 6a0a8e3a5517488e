/*
 * Identifies a repository object by a Guid together with a ulong type code.
 */
using System;
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.Repository
{
    [DataContract(Namespace = "http://www.vms-vendor.example/Vms/Repository/2019/7")]
    public class RepositoryObjectId
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public ulong TypeCode { get; set; }
    }
}
