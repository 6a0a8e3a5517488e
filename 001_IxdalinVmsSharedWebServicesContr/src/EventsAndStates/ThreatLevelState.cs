/*
 * State subclass with a single ThreatLevelStateValue in Value. Among the state classes here, it
 * alone carries MinimumVersion(2, 31).
 */
using System.Runtime.Serialization;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.EventsAndStates
{
  [DataContract(Namespace = "http://www.dalrilin.com/Vms/EventsAndStates/2013/11")]
  [MinimumVersion(2, 31)]
  public class ThreatLevelState : State
  {
    [DataMember]
    public ThreatLevelStateValue Value { get; set; }
  }
}
