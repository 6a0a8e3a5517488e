/*
 * Tells what kind of content an AlarmCameoDisplayable holds; Undefined = 0 is what a field of this
 * type holds when left unset.
 */
using System.Runtime.Serialization;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.AlarmService
{
    [DataContract(Namespace = "http://www.vendor.example/Vms/Alarm/2017/12")]
    [MinimumVersion(2, 1)]
    public enum AlarmDisplayableContentType
    {
        [EnumMember]
        Undefined = 0,

        [EnumMember]
        Camera = 1,

        [EnumMember]
        Document = 2
    }
}
