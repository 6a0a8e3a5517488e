/*
 * Adds a single VideoAnalysisStateValue member, Value, to State. It is serialized under the same
 * XML namespace as its sibling states.
 */
using System.Runtime.Serialization;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.EventsAndStates
{
  [DataContract(Namespace = "http://www.dalrilin.com/Vms/EventsAndStates/2013/11")]
  public class VideoAnalysisState : State
  {
    [DataMember]
    public VideoAnalysisStateValue Value { get; set; }
  }
}
