/*
 * Outcomes of a credential check, counted implicitly from Unknown at 0, so Succeeded is 7 and
 * MultipleLogonOfOperatorsDenied, the last member, is 8.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.AuthenticationService
{
    [SuppressMessage("Microsoft.Reliability", "CA2002:DoNotLockOnObjectsWithWeakIdentity")]
    [DataContract(Namespace = "http://www.vendor.example/Vms/AuthenticationService/2013/11")]
    public enum AuthenticationResult
    {
        [EnumMember]Unknown = 0,
        [EnumMember]InvalidUserCredentials,
        [EnumMember]FourEyesAuthenticationRequired,
        [EnumMember]FourEyesAuthenticationOptional,
        [EnumMember]WrongSchedule,
        [EnumMember]LicenseFeatureFailure,
        [EnumMember]MaxClientsReached,
        [EnumMember]Succeeded,
        /// <summary>
        /// Tagged MinimumVersion(1,1) and placed last, so the implicit number of no earlier member
        /// moves.
        /// </summary>
        [EnumMember,MinimumVersion(1,1)]MultipleLogonOfOperatorsDenied
    }
}
