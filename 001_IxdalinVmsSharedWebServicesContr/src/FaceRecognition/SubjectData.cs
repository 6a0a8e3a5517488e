/*
 * Describes a face recognition subject with its group and default image id, plus a separate type
 * that pairs an image id with raw image bytes.
 */
using System;
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.FaceRecognition
{
    [DataContract(Namespace = "http://www.vms-vendor.example/Vms/FaceRecognitionService/2018/11")]
    public class SubjectData
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Comment { get; set; }

        [DataMember]
        public Guid GroupId { get; set; }

        /// <summary>
        /// Typed as a string like SubjectImage.Id, unlike the Guid ids of the subject and its
        /// group.
        /// </summary>
        [DataMember]
        public string DefaultImageId { get; set; }
    }

    [DataContract(Namespace = "http://www.vms-vendor.example/Vms/FaceRecognitionService/2018/11")]
    public class SubjectImage
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public byte[] Image { get; set; }
    }
}
