/*
 * Batch of SnmpAgentMessageDto records plus a HasMore flag. RequestMessages is null, not an empty
 * array, unless something assigns it.
 */
using System.Runtime.Serialization;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.SnmpService
{
  [DataContract(Namespace = "http://www.dalrilin.com/Vms/SnmpService/2017/03")]
  public class RequestMessageResult
  {
    [DataMember]
    public SnmpAgentMessageDto[] RequestMessages { get; set; }
    
    [DataMember]
    public bool HasMore { get; set; }
  }
}
