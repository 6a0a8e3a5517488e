/*
 * State subclass whose one extra serialized member is Value, a GlobalChangeValue.
 */
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.EventsAndStates
{
  [DataContract(Namespace = "http://www.dalrilin.com/Vms/EventsAndStates/2013/11")]
  public class GlobalChange : State
  {
    [DataMember]
    public GlobalChangeValue Value { get; set; }
  }
}
