/*
 * Video analysis states; Unknown at 0 stays apart from Active and Inactive, so an unset value
 * isn't read as Inactive.
 */
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.EventsAndStates
{
    [DataContract(Namespace = "http://www.vendor.example/Vms/EventsAndStates/2013/11")]
    public enum VideoAnalysisStateValue
    {
        [EnumMember]
        Unknown = 0,

        [EnumMember]
        Active = 1,

        [EnumMember]
        Inactive = 2,
    }
}
