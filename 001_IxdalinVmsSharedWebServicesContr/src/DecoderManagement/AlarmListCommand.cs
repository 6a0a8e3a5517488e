/*
 * Steps through an alarm list, forward with NextAlarm = 0 or back with PrevAlarm = 1.
 */
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.DecoderManagement
{
    [DataContract(Namespace = "http://www.vendor.example/Vms/DecoderManagement/2013/11")]
    public enum AlarmListCommand
    {
        [EnumMember]
        NextAlarm,

        [EnumMember]
        PrevAlarm
    }
}
