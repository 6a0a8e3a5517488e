/*
 * Tri-state flag with False at 1 and True at 2, since Unknown holds 0; an int made from a bool, 1
 * for true, maps to False.
 */
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.EventsAndStates
{
    [DataContract(Namespace = "http://www.vendor.example/Vms/EventsAndStates/2013/11")]
    public enum TaskActivityStateValue
    {
        [EnumMember]
        Unknown = 0,

        [EnumMember]
        False = 1,

        [EnumMember]
        True = 2,
    }
}
