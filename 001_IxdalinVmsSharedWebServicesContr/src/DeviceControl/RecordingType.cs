using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.DeviceControl
{
    /// <summary>
    /// Describes what kind of alarm triggered the recording.
    /// </summary>
    [DataContract(Namespace = "http://www.videosystems.example/Vms/DeviceControl/2013/11")]
    public enum RecordingType
    {
        /// <summary>
        /// Manually triggered by an alarm with type "alarm" in the logbook of the management server.
        /// </summary>
        [EnumMember]
        Manual,

        /// <summary>
        /// Triggered by an alarm.
        /// </summary>
        [EnumMember]
        Alarm,

        /// <summary>
        /// Triggered by an alarm and protected against automated deletion.
        /// </summary>
        [EnumMember]
        AlarmProtected,
    };
}
