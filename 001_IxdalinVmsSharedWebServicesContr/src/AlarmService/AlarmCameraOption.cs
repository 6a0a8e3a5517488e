/*
 * Holds alarm options for one camera: which camera, which predefined position index and aux
 * command id to use, and whether the alarm records nothing, records, or records protected.
 */
using System;
using System.Runtime.Serialization;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.AlarmService
{
    [DataContract(Namespace = "http://www.vendor.example/Vms/Alarm/2017/12")]
    [MinimumVersion(1, 2)]
    public class AlarmCameraOption
    {
        [DataMember]
        public Guid CameraId { get; set; }

        [DataMember]
        public int PredefinedPositionIndex { get; set; }

        [DataMember]
        public int AuxCommandId { get; set; }

        [DataMember]
        public AlarmRecordingMode AlarmRecordingMode { get; set; }
    }
}
