/*
 * Monitor states sent by member name; live, sequence and idle share the one value 0, so this value
 * alone can't tell them apart.
 */
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.DecoderManagement
{
    [DataContract(Namespace = "http://www.vendor.example/Vms/DecoderManagement/2013/11")]
    public enum MonitorStatusEnum
    {
        [EnumMember]
        LiveOrSequenceOrIdle = 0,

        [EnumMember]
        Alarm = 1,

        [EnumMember]
        NotAuthorized = 2,

        [EnumMember]
        Error = 3,

        [EnumMember]
        NotConfigured = 4,
    }
}
