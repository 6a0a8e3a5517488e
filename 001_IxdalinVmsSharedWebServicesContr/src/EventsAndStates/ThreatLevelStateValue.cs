/*
 * Threat levels from None at 0 to Level4, marked MinimumVersion(2, 31); each number equals its
 * level, so Level3 is 3.
 */
using System.Runtime.Serialization;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.EventsAndStates
{
    [DataContract(Namespace = "http://www.vendor.example/Vms/EventsAndStates/2013/11")]
    [MinimumVersion(2, 31)]
    public enum ThreatLevelStateValue
    {
        [EnumMember]
        None = 0,

        [EnumMember]
        Level1 = 1,

        [EnumMember]
        Level2 = 2,

        [EnumMember]
        Level3 = 3,

        [EnumMember]
        Level4 = 4,
    }
}
