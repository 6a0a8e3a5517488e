/*
 * Recording monitor states; Unknown at 0 keeps an unset value from reading as Ok or RecordingLoss.
 */
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.EventsAndStates
{
    [DataContract(Namespace = "http://www.vendor.example/Vms/EventsAndStates/2013/11")]
    public enum RecordingMonitorStateValue
    {
        [EnumMember]
        Unknown = 0,

        [EnumMember]
        Ok = 1,

        [EnumMember]
        RecordingLoss = 2,
    }
}
