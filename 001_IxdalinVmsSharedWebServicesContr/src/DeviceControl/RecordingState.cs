using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.DeviceControl
{
    /// <summary> The state of a recording.</summary>
    [DataContract(Namespace = "http://www.videosystems.example/Vms/DeviceControl/2013/11")]
    public enum RecordingState
    {
        /// <summary> Recording has stopped. </summary>
        [EnumMember]
        Stopped,
        /// <summary> Recording is starting. </summary>
        [EnumMember]
        Starting,
        /// <summary> Recording is active. </summary>
        [EnumMember]
        Recording,
        /// <summary> Recording is stopping. </summary>
        [EnumMember]
        Stopping,
        /// <summary> There was a failure occurred. </summary>
        [EnumMember]
        Failure
    };
}
