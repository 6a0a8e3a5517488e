/*
 * Fault kinds for the alarm contract; only IllegalStateChange is set, so the rest follow
 * implicitly: BadToken 1, InvalidChunkSize 2, InvalidAlarmId 3, OtherError 4.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.AlarmService
{
    [SuppressMessage("Microsoft.Reliability", "CA2002:DoNotLockOnObjectsWithWeakIdentity")]
    [DataContract(Namespace = "http://www.vendor.example/Vms/Alarm/2013/11")]
    public enum AlarmFaultType
    {
        #region Public Properties

        [EnumMember] IllegalStateChange = 0,
        [EnumMember] BadToken,
        [EnumMember] InvalidChunkSize,
        [EnumMember] InvalidAlarmId,
        [EnumMember] OtherError

        #endregion
    }
}
