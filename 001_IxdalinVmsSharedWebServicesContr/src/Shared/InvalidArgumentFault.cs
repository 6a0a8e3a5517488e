/*
 * Fault contract naming the rejected parameter with a message, in the namespace the other shared
 * contracts use.
 */
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.Shared {

    [DataContract(Namespace = "http://www.securityvendor.example/Vms/Shared/2013/11")]
    public class InvalidArgumentFault {
        [DataMember]
        public string ParameterName { get; set; }
        [DataMember]
        public string Message { get; set; }
    }
}
