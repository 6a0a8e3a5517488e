/*
 * Fault detail of the repository service, made of a message and a RepositoryFaultType.
 */
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.Repository
{
    [DataContract(Namespace = "http://www.vms-vendor.example/Vms/Repository/2019/7")]
    public class RepositoryFault
    {
        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public RepositoryFaultType FaultType { get; set; }
    }
}
