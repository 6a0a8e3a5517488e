/*
 * States an alarm can be moved to through ChangeAlarmState and ChangeAlarmStateAs, numbered 0 to
 * 3; Active is also what an unset field of this type holds.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.AlarmService
{
    [SuppressMessage("Microsoft.Reliability", "CA2002:DoNotLockOnObjectsWithWeakIdentity")]
    [DataContract(Namespace = "http://www.vendor.example/Vms/Alarm/2013/11")]
    public enum AlarmState
    {
        [EnumMember]                Active = 0,
        [EnumMember]                Accepted = 1,
        [EnumMember]                Workflow = 2,
        [EnumMember]                Cleared = 3
    }
}
