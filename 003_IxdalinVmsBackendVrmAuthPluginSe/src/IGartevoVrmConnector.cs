/*
 * Signs in to a server and fetches the permissions for one VRM. It does this with one user, with
 * two users together, or with a token, and every form returns the same result type.
 */
using System;

namespace Ixdalin.Vms.Backend.VrmAuthPluginService.Service
{
    public interface IGartevoVrmConnector
    {
        GartevoAuthenticateAndPermissionResult ConnectAndGetPermissions(string serverAddress, string username, string password, Guid vrmGuid);

        GartevoAuthenticateAndPermissionResult ConnectAndGetPermissions(string serverAddress, string username1, string password1, string username2, string password2, Guid vrmGuid);

        GartevoAuthenticateAndPermissionResult ConnectAndGetPermissions(string serverAddress, string token, Guid vrmGuid);
    }
}
