/*
 * Lists the show modes for a camera in an alarm display, carried as an int in
 * AlarmCameoDisplayable.ShowMode; implicit numbering runs from Live = 0 to
 * InstantPlaybackPausedWithLoop = 4.
 */
using System.Runtime.Serialization;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.AlarmService
{
    [DataContract(Namespace = "http://www.vendor.example/Vms/Alarm/2017/12")]
    [MinimumVersion(1, 3)]
    public enum CameraShowMode
    {
        [EnumMember]
        Live,

        [EnumMember]
        InstantPlayback,

        [EnumMember]
        InstantPlaybackPaused,

        [EnumMember]
        InstantPlaybackWithLoop,

        [EnumMember]
        InstantPlaybackPausedWithLoop
    }
}
