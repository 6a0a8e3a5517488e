/*
 * Detection state with Unknown at 0 before NotDetected and Detected, so an unset value isn't read
 * as not detected.
 */
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.EventsAndStates
{
    [DataContract(Namespace = "http://www.vendor.example/Vms/EventsAndStates/2013/11")]
    public enum GlobalChangeValue
    {
        [EnumMember]
        Unknown = 0,

        [EnumMember]
        NotDetected = 1,

        [EnumMember]
        Detected = 2,
    }
}
