/*
 * Export formats, marked MinimumVersion(2, 12); members travel by name, so renaming Native, Mov or
 * Mp4 changes the wire value.
 */
using System.Runtime.Serialization;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.DeviceControl
{
    [DataContract(Namespace = "http://www.vendor.example/Vms/DeviceControl/2013/11")]
    [MinimumVersion(2, 12)]
    public enum ExportTypeEx
    {
        [EnumMember]
        Native = 0,

        [EnumMember]
        Mov = 1,

        [EnumMember]
        Mp4 = 2,
    }
}
