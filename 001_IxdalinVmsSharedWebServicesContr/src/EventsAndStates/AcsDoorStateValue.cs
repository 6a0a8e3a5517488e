/*
 * Door lock states with Unknown at 0; Secured is its own member, not a kind of Locked, when sent
 * or read.
 */
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.EventsAndStates
{
    [DataContract(Namespace = "http://www.vendor.example/Vms/EventsAndStates/2013/11")]
    public enum AcsDoorStateValue
    {
        [EnumMember]
        Unknown = 0,

        [EnumMember]
        Unlocked = 1,

        [EnumMember]
        Locked = 2,

        [EnumMember]
        Secured = 3,
    }
}
