/*
 * Lists the audiences an access token can be issued for, numbered 0 to 2; each member after the
 * first is tagged with a higher MinimumVersion than the one before.
 */
using System.Runtime.Serialization;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.AuthenticationTokenService
{
    [DataContract(Namespace = "http://www.vendor.example/Vms/AuthenticationTokenService/2021/09")]
    [MinimumVersion(1, 1)]
    public enum AccessTokenAudienceType
    {
        [EnumMember]
        WorkstationMonitoring = 0,

        [EnumMember]
        [MinimumVersion(1, 2)]
        MetadataService = 1,

        [EnumMember]
        [MinimumVersion(1, 3)]
        AiVideoProcessorService = 2
    }
}
