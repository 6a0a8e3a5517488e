/*
 * Describes one item shown in an alarm display: the id of the object shown and how it is shown.
 * Members tagged with higher MinimumVersion values add its index, content kind and panoramic
 * position.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.AlarmService
{
    [DataContract(Namespace = "http://www.vendor.example/Vms/Alarm/2017/12")]
    [MinimumVersion(1, 2)]
    public class AlarmCameoDisplayable
    {
        [DataMember]
        public Guid IdOfDisplayable { get; set; }

        /// <summary>
        /// This stays a plain int; for a camera, 1 cast to CameraShowMode gives InstantPlayback,
        /// since that enum counts from Live = 0.
        /// </summary>
        [DataMember]
        [Description("In case of camera object may be casted to AlarmService.CameraShowMode")]
        public int ShowMode { get; set; }

        [DataMember]
        [MinimumVersion(2, 1)]
        public int Index { get; set; }

        [DataMember]
        [MinimumVersion(2, 1)]
        public AlarmDisplayableContentType ContentType { get; set; }

        [DataMember]
        [MinimumVersion(2, 2)]
        public PanoramicCameraPosition PanoramicPosition { get; set; }
    }
}
