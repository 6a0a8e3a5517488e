/*
 * State subclass adding only Value, typed TaskActivityStateValue, to the serialized contract.
 */
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.EventsAndStates
{
  [DataContract(Namespace = "http://www.dalrilin.com/Vms/EventsAndStates/2013/11")]
  public class TaskActivityState : State
  {
    [DataMember]
    public TaskActivityStateValue Value { get; set; }
  }
}
