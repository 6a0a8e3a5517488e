/*
 * Identifies the kind of client passed to ValidateCredentials; values are stated from 0 to 9, so
 * inserting a member elsewhere shifts none of them.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.AuthenticationService
{
    /// <summary>
    /// <b>1.2</b>
    /// - Add Viewer
    /// <b>1.3</b>
    /// - Add Vrm
    /// </summary>
    [SuppressMessage("Microsoft.Reliability", "CA2002:DoNotLockOnObjectsWithWeakIdentity")]
    [DataContract(Namespace = "http://www.vendor.example/Vms/AuthenticationService/2013/11")]
    public enum AuthApplicationType
    {
        [EnumMember]Unknown = 0,
        [EnumMember]Operator = 1,
        [EnumMember]Sdk = 2,
        [EnumMember]Config = 3,
        [EnumMember]Keyboard = 4,
        [EnumMember]Mobile = 5,
        [EnumMember]EnterpriseServerSdk = 6,
        /// <summary>
        /// Viewer and Vrm alone carry MinimumVersion tags, 1.2 and 1.3; HttpAccess, the highest
        /// value at 9, has none.
        /// </summary>
        [EnumMember,MinimumVersion(1,2)]Viewer = 7,
        [EnumMember,MinimumVersion(1,3)]Vrm = 8,
        [EnumMember]HttpAccess = 9
    }
}
