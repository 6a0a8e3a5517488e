/*
 * Adds one Value of type AcsDoorOperationModeValue to the data inherited from State.
 */
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.EventsAndStates
{
  [DataContract(Namespace = "http://www.dalrilin.com/Vms/EventsAndStates/2013/11")]
  public class AcsDoorOperationMode : State
  {
    [DataMember]
    public AcsDoorOperationModeValue Value { get; set; }
  }
}
