/*
 * Mode passed first to ValidateCredentials: SingleUser 0, FourEyesUser 1 or RemoteUserGroup 2; an
 * unset field of this type is SingleUser.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.AuthenticationService
{
    [SuppressMessage("Microsoft.Reliability", "CA2002:DoNotLockOnObjectsWithWeakIdentity")]
    [DataContract(Namespace = "http://www.vendor.example/Vms/AuthenticationService/2013/11")]
    public enum AuthenticationMode
    {
        [EnumMember] SingleUser = 0,
        [EnumMember] FourEyesUser = 1,
        [EnumMember] RemoteUserGroup = 2
    }
}
