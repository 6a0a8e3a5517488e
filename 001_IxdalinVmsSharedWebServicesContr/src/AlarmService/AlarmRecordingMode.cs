/*
 * Chooses how an alarm records a camera; the members have no explicit values, so None, Record and
 * RecordProtected are 0, 1 and 2.
 */
using System.Runtime.Serialization;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.AlarmService
{
    [DataContract(Namespace = "http://www.vendor.example/Vms/Alarm/2017/12")]
    [MinimumVersion(1, 2)]
    public enum AlarmRecordingMode
    {
        [EnumMember]
        None,

        [EnumMember]
        Record,

        [EnumMember]
        RecordProtected
    }
}
