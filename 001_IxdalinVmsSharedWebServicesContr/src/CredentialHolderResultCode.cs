/*
 * Result codes for credential holder calls: the first three take 0, 1 and 2 implicitly, while
 * Failed is set to 4, so no member has the value 3.
 */
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts
{
    [DataContract(Namespace = "http://www.vendor.example/Vms/Shared/2013/11")]
    public enum CredentialHolderResultCode
    {
        [EnumMember]
        Success,

        [EnumMember]
        UnknownAcsDeviceId,

        [EnumMember]
        UnknownCredentialId,

        [EnumMember]
        Failed = 4
    }
}
