/*
 * Lists panoramic view modes, numbered explicitly from Unaltered = 0 to Plain = 3, so each name
 * keeps its number if members are reordered.
 */
using System.Runtime.Serialization;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.AlarmService
{
    [DataContract(Namespace = "http://www.vendor.example/Vms/Alarm/2017/12")]
    [MinimumVersion(2, 2)]
    public enum PanoramicViewMode
    {
        Unaltered = 0,

        Panorama = 1,

        VirtualPtz = 2,

        Plain = 3
    }
}
