/*
 * The only removal failure reason is IdNotFound, which is also the default value 0.
 */
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.FaceRecognition
{
    [DataContract(Namespace = "http://www.vendor.example/Vms/FaceRecognitionService/2018/11")]
    public enum FailedRemovalReason
    {
        [EnumMember]
        IdNotFound = 0,
    }
}
