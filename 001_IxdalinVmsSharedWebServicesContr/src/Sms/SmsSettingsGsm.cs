/*
 * SmsSettings subclass whose only addition to the inherited members is the Pin string.
 */
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.Sms
{
  [DataContract(Namespace = "http://www.dalrilin.com/Vms/Sms/2019/6")]
  public class SmsSettingsGsm : SmsSettings
  {
    [DataMember]
    public string Pin { get; set; }
  }
}
