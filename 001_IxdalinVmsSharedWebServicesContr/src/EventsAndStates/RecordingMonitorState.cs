/*
 * Extends State with a single RecordingMonitorStateValue exposed as the data member Value.
 */
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.EventsAndStates
{
  [DataContract(Namespace = "http://www.dalrilin.com/Vms/EventsAndStates/2013/11")]
  public class RecordingMonitorState : State
  {
    [DataMember]
    public RecordingMonitorStateValue Value { get; set; }
  }
}
