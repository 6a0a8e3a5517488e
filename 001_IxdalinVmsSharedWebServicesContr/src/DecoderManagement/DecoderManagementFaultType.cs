/*
 * Lists the reasons a decoder management call can fail, numbered explicitly from OtherError = 0;
 * only InvalidPredefinedPosition carries its own MinimumVersion, 1.3.
 */
using System.Runtime.Serialization;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.DecoderManagement
{
    [DataContract(Namespace = "http://www.vendor.example/Vms/DecoderManagement/2013/11")]
    public enum DecoderManagementFaultType
    {
        [EnumMember]
        OtherError = 0,

        [EnumMember]
        ConnectionFailed = 1,

        [EnumMember]
        NoTrunklineAvailable = 2,

        [EnumMember]
        SequenceExceedSpace = 3,

        [EnumMember]
        [MinimumVersion(1, 3)]
        InvalidPredefinedPosition = 4
    }
}
