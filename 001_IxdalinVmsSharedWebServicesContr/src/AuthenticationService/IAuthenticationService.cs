/*
 * Authentication contract on a required, encrypted and signed session with ordered delivery; the
 * binding must support all three, or the WCF host throws when it opens. ValidateCredentials is
 * untagged, while the other three operations are tagged MinimumVersion(1, 3).
 */
using System.Diagnostics.CodeAnalysis;
using System.Net.Security;
using System.ServiceModel;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.AuthenticationService
{
    /// <summary>
    /// <b>1.0</b>: Initial Version
    /// <b>1.1</b>
    /// - Add AuthenticationResult.MultipleLogonOfOperatorsDenied.
    /// - Limit multiple logons of the same operator.
    /// <b>1.3</b>
    /// - Add <see cref="GetAuthenticatedSessionGroup"/>
    /// - Add <see cref="GetAuthenticatedSessionInfo"/>
    /// - Add <see cref="GetEmsSites"/>
    /// </summary>
    [SuppressMessage("Microsoft.Reliability", "CA2002:DoNotLockOnObjectsWithWeakIdentity")]
    [ServiceContract(Namespace = "http://www.vendor.example/Vms/AuthenticationService/2013/11", SessionMode = SessionMode.Required, ProtectionLevel = ProtectionLevel.EncryptAndSign)]
    [DeliveryRequirements(RequireOrderedDelivery = true)]
    public interface IAuthenticationService : IVersion
    {
        /// <summary>
        /// The credentials type is named with its full namespace; no FaultContract is declared, so
        /// failures reach callers as untyped faults.
        /// </summary>
        [OperationContract]
        ValidationResult ValidateCredentials(AuthenticationMode authenticationMode, Ixdalin.Vms.Shared.WebServices.Contracts.Shared.Credentials credentials, AuthApplicationType authApplicationType);

        /// <summary>
        /// Takes no arguments; the session the contract requires is the only per-caller context it
        /// gets.
        /// </summary>
        [OperationContract]
        [MinimumVersion(1, 3)]
        AuthenticationGroup GetAuthenticatedSessionGroup();

        [OperationContract]
        [MinimumVersion(1, 3)]
        AuthenticatedSessionInfo GetAuthenticatedSessionInfo();

        [OperationContract]
        [MinimumVersion(1, 3)]
        SiteAccess[] GetEmsSites();
    }
}
