/*
 * SmsSettings subclass that adds Format, Protocol, ProviderDialString and ProviderPassword to the
 * inherited Device, Speed and MessageTypeValue members.
 */
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.Sms
{
  [DataContract(Namespace = "http://www.dalrilin.com/Vms/Sms/2019/6")]
  public class SmsSettingsDialUp : SmsSettings
  {
    [DataMember]
    public DataFormat Format { get; set; }

    [DataMember]
    public ProtocolType Protocol { get; set; }

    [DataMember]
    public string ProviderDialString { get; set; }

    [DataMember]
    public string ProviderPassword { get; set; }
  }
}
