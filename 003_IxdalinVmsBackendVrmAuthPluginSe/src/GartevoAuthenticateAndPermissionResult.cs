/*
 * Carries the outcome of a combined authentication and permission check: the connection state, the
 * camera permissions and whether the user is in the admin group.
 */
namespace Ixdalin.Vms.Backend.VrmAuthPluginService.Service;

using System.Collections.Generic;

public class GartevoAuthenticateAndPermissionResult
{
    public ClientConnectionState ConnectionState { get; set; }

    public IEnumerable<CameraPermission> AuthPermission { get; set; }

    public bool IsInAdminGroup { get; set; }
}
