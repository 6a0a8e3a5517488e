/*
 * Serializable error detail that pairs a free-text Message with an SmsServiceFaults value in
 * FaultType.
 */
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.Sms
{
  [DataContract(Namespace = "http://www.dalrilin.com/Vms/Sms/2019/6")]
  public class SmsFault
  {
    [DataMember]
    public string Message { get; set; }

    [DataMember]
    public SmsServiceFaults FaultType { get; set; }
  }
}
