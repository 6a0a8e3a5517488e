/*
 * Server status values; Unknown is 0, and InitialMode and OperationalMode are kept apart from the
 * two failure values.
 */
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.FaceRecognition
{
    [DataContract(Namespace = "http://www.vendor.example/Vms/FaceRecognitionService/2018/11")]
    public enum TrsStatus
    {
        [EnumMember]
        Unknown = 0,

        [EnumMember]
        AuthenticationFailed = 1,

        [EnumMember]
        ConnectionError = 2,

        [EnumMember]
        InitialMode = 3,

        [EnumMember]
        OperationalMode = 4,
    }
}
