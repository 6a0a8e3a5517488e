/*
 * State subclass whose only added data member is Value, of type AcsDoorContactStateValue.
 */
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.EventsAndStates
{
  [DataContract(Namespace = "http://www.dalrilin.com/Vms/EventsAndStates/2013/11")]
  public class AcsDoorContactState : State
  {
    [DataMember]
    public AcsDoorContactStateValue Value { get; set; }
  }
}
