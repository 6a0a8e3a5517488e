/*
 * Holds the view state of a panoramic camera, which is sent inside
 * AlarmCameoDisplayable.PanoramicPosition.
 */
using System.Runtime.Serialization;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.AlarmService
{
    [DataContract(Namespace = "http://www.vendor.example/Vms/Alarm/2017/12")]
    [MinimumVersion(2, 2)]
    public class PanoramicCameraPosition
    {
        /// <summary>
        /// This is an int, so its type does not tie it to PanoramicViewMode; any int value can be
        /// stored.
        /// </summary>
        [DataMember]
        public int ViewMode { get; set; }

        [DataMember]
        public float PanAngle { get; set; }

        [DataMember]
        public float TiltAngle { get; set; }

        [DataMember]
        public float AngleOfView { get; set; }
    }
}
