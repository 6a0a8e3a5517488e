namespace Ixdalin.Vms.Backend.VrmAuthPluginService.Service
{
    /// <summary>
    /// Outcome of opening a service channel with a set of credentials.
    /// </summary>
    public enum ClientConnectionState
    {
        Authenticated,
        NotAuthenticated,
        ServerNotReachable,
        AdditionalUserRequired,
        AdditionalUserOptional
    }
}
