/*
 * Door contact states; Unknown is 0, so an unset value reads as Unknown, not as opened or closed.
 */
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.EventsAndStates
{
    [DataContract(Namespace = "http://www.vendor.example/Vms/EventsAndStates/2013/11")]
    public enum AcsDoorContactStateValue
    {
        [EnumMember]
        Unknown = 0,

        [EnumMember]
        DoorOpened = 1,

        [EnumMember]
        DoorClosed = 2,
    }
}
