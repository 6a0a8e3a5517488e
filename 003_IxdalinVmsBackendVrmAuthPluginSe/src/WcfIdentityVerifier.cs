/*
 * Hands every WCF endpoint identity check to the framework's default identity verifier, so results
 * match the built-in verifier while the service has its own IdentityVerifier subclass. CheckAccess
 * and TryGetIdentity each create a fresh default instance on every call, and the class holds no
 * per-call state.
 */
using System.IdentityModel.Policy;
using System.ServiceModel;
using System.ServiceModel.Security;
using log4net;

namespace Ixdalin.Vms.Backend.VrmAuthPluginService.Service;

/// <summary>
/// Identity verifier to check WCF communication end-point(s) to determine whether an endpoint could have provided a particular identity.
/// </summary>
public class WcfIdentityVerifier : IdentityVerifier
{
    private static readonly ILog Logger = LogManager.GetLogger(typeof(WcfIdentityVerifier));

    /// <summary>
    ///  Checks the specified identity against the claims of the endpoint, as the default verifier does.
    /// </summary>
    /// <param name="identity">The identity.</param>
    /// <param name="authContext">The authentication context.</param>
    /// <returns>true if the endpoint's claims match the identity; otherwise, false.</returns>
    public override bool CheckAccess(EndpointIdentity identity, AuthorizationContext authContext)
    {
        return CreateDefault().CheckAccess(identity, authContext);
    }

    /// <summary>
    /// Tries to create the identity from a <see cref="T:System.ServiceModel.Channels.EndpointAddress"></see> instance.
    /// </summary>
    /// <param name="reference">The endpoint address.</param>
    /// <param name="identity">When this method returns, contains the out parameter of the endpoint identity. This parameter is passed uninitialized.</param>
    /// <returns>true if the identity is obtained successfully; otherwise, false.</returns>
    public override bool TryGetIdentity(EndpointAddress reference, out EndpointIdentity identity)
    {
        // The out parameter is assigned directly by the delegated call, so it is set on every path
        // and this method adds no rules of its own to the default lookup.
        return CreateDefault().TryGetIdentity(reference, out identity);
    }
}
