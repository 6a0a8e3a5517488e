/*
 * Trs operation states: Unknown at 0, then Operational, Degraded and Failed, sent by member name,
 * not number.
 */
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.EventsAndStates
{
    [DataContract(Namespace = "http://www.vendor.example/Vms/EventsAndStates/2013/11")]
    public enum TrsOperationStateValue
    {
        [EnumMember]
        Unknown = 0,

        [EnumMember]
        Operational = 1,

        [EnumMember]
        Degraded = 2,

        [EnumMember]
        Failed = 3,
    }
}
