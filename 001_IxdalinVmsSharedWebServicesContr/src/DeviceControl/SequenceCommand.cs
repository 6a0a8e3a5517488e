using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.DeviceControl
{
    /// <summary>
    /// Commands for a sequence.
    /// </summary>
    [DataContract(Namespace = "http://www.videosystems.example/Vms/DeviceControl/2013/11")]
    public enum SequenceCommand
    {
        /// <summary>
        /// Pause the loaded sequence.
        /// </summary>
        [EnumMember]
        Pause,

        /// <summary>
        /// Plays the loaded sequence forward.
        /// </summary>
        [EnumMember]
        PlayForward,

        /// <summary>
        /// Plays the loaded sequence backward.
        /// </summary>
        [EnumMember]
        PlayBackward,

        /// <summary>
        /// Steps the loaded sequence forward.
        /// </summary>
        [EnumMember]
        StepForward,

        /// <summary>
        /// Steps the loaded sequence backward.
        /// </summary>
        [EnumMember]
        StepBackward,
    };
}
