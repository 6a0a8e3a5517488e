/*
 * State subclass that carries a single AcsDoorStateValue in its Value member.
 */
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.EventsAndStates
{
  [DataContract(Namespace = "http://www.dalrilin.com/Vms/EventsAndStates/2013/11")]
  public class AcsDoorState : State
  {
    [DataMember]
    public AcsDoorStateValue Value { get; set; }
  }
}
