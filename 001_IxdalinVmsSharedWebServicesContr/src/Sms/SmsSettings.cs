/*
 * Abstract base holding Device, Speed and MessageTypeValue. Because it is abstract, any instance
 * sent is one of its subclasses, such as SmsSettingsDialUp or SmsSettingsGsm.
 */
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.Sms
{
  [DataContract(Namespace = "http://www.dalrilin.com/Vms/Sms/2019/6")]
  public abstract class SmsSettings
  {
    [DataMember]
    public string Device { get; set; }

    [DataMember]
    public ModemSpeed Speed { get; set; }

    [DataMember]
    public MessageType MessageTypeValue { get; set; }
  }
}
