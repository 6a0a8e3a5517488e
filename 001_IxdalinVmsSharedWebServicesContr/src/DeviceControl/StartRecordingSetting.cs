/*
 * Describes a recording to start, with a type, cameras, an id, a name and a free metadata object,
 * as a data contract whose enum is stored as an int.
 */
using System;
using System.Runtime.Serialization;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.DeviceControl
{
    [DataContract(Namespace = "http://www.vms-vendor.example/Vms/DeviceControl/2013/11")]
    [MinimumVersion(2, 15)]
    public class StartRecordingSetting
    {
        public StartRecordingSetting()
        {
        }

        public StartRecordingSetting(RecordingType recordingType, Guid[] cameraIds, Guid recordingId, string name, object metadata)
        {
            // RecordingType is sent as the enum's underlying int value.
            RecordingType = (int) recordingType;
            CameraIds = cameraIds;
            RecordingId = recordingId;
            Name = name;
            Metadata = metadata;
        }

        [DataMember]
        public int RecordingType { get; set; }

        [DataMember]
        public Guid[] CameraIds { get; set; }

        [DataMember]
        public Guid RecordingId { get; set; }

        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Typed as object, so the serializer writes the runtime type into the message and that
        /// type must be known to the serializer on both sides, or serialization fails.
        /// </summary>
        [DataMember]
        public object Metadata { get; set; }
    }
}
