/*
 * State subclass holding one TrsOperationStateValue in Value. It declares no MinimumVersion
 * attribute, unlike ThreatLevelState.
 */
using System.Runtime.Serialization;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.EventsAndStates
{
  [DataContract(Namespace = "http://www.dalrilin.com/Vms/EventsAndStates/2013/11")]
  public class TrsOperationState : State
  {
    [DataMember]
    public TrsOperationStateValue Value { get; set; }
  }
}
