/*
 * Face recognition fault kinds: invalid ids for Trs entity, subject, alarm or image, a connection
 * failure, too many subjects or images, and OtherError; the default 0 is InvalidTrsEntityId, not
 * OtherError.
 */
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.FaceRecognition
{
    [DataContract(Namespace = "http://www.vendor.example/Vms/FaceRecognitionService/2018/11")]
    public enum FaceRecognitionFaultType
    {
        [EnumMember]
        InvalidTrsEntityId = 0,

        [EnumMember]
        InvalidSubjectId = 1,

        [EnumMember]
        InvalidAlarmId = 2,

        [EnumMember]
        InvalidImageId = 3,

        [EnumMember]
        ConnectionFailure = 4,

        [EnumMember]
        SubjectsExceeded = 5,

        [EnumMember]
        ImagesExceeded = 6,

        [EnumMember]
        OtherError = 7,
    }
}
