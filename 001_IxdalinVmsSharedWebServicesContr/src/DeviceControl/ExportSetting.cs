/*
 * Carries the settings of a video export as a data contract: the cameras, a UTC time window and
 * many switches such as audio exclusion, player inclusion, zipping and an encryption password.
 * Callers either use the parameterless constructor and set properties one by one, or pass the four
 * core values to the other constructor and set the rest afterwards.
 */
using System;
using System.Runtime.Serialization;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.DeviceControl
{
    [DataContract(Namespace = "http://www.vms-vendor.example/Vms/DeviceControl/2013/11")]
    [MinimumVersion(2, 14)]
    public class ExportSetting
    {
        /// <summary>
        /// Lets callers build the object member by member; DataContractSerializer itself runs no
        /// constructor when it reads a message.
        /// </summary>
        public ExportSetting()
        {
        }

        /// <summary>
        /// Fills only the four core members; the others keep their defaults (null strings, false
        /// flags, zero DriveHandling) until set.
        /// </summary>
        public ExportSetting(ExportTypeEx exportType, Guid[] cameraIds, DateTime startUtc, DateTime endUtc)
        {
            // ExportTypeEx travels as its underlying int, so a member whose value is 2 is sent as
            // 2 and the reader must cast it back.
            ExportType = (int) exportType;
            CameraIds = cameraIds;
            StartUtc = startUtc;
            EndUtc = endUtc;
        }

        [DataMember]
        public int ExportType { get; set; }

        [DataMember]
        public Guid[] CameraIds { get; set; }

        [DataMember]
        public DateTime StartUtc { get; set; }

        [DataMember]
        public DateTime EndUtc { get; set; }

        [DataMember]
        public string TargetPath { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Comment { get; set; }

        [DataMember]
        public bool ExcludeAudio { get; set; }

        [DataMember]
        public bool IncludePlayer { get; set; }

        [DataMember]
        public string EncryptionPassword { get; set; }

        [DataMember]
        public bool OverWriteExisting { get; set; }

        [DataMember]
        public bool UserExclusive { get; set; }

        [DataMember]
        public int DriveHandling { get; set; }

        [DataMember]
        public AuthorizationContext AuthContext { get; set; }

        [DataMember]
        public bool ZipArchive { get; set; }
        
        /// <summary>
        /// Carries its own MinimumVersion, higher than the one on the class, unlike every other
        /// member here.
        /// </summary>
        [DataMember]
        [MinimumVersion(2, 16)]
        public bool GenerateTimestampSubtitles { get; set; }
    }
}
