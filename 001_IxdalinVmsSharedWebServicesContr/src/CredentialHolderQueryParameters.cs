/*
 * Serializable request data with three members: AcsDeviceGuid, CredentialId and the
 * IsPhotoRequested flag. It has no logic, and it is marked MinimumVersion(2, 5).
 */
using System;
using System.Runtime.Serialization;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;

namespace Ixdalin.Vms.Shared.WebServices.Contracts
{
    [DataContract]
    [MinimumVersion(2, 5)]
    public class CredentialHolderQueryParameters
    {
        [DataMember]
        public Guid AcsDeviceGuid { get; set; }

        [DataMember]
        public string CredentialId { get; set; }

        [DataMember]
        public bool IsPhotoRequested { get; set; }
    }
}
