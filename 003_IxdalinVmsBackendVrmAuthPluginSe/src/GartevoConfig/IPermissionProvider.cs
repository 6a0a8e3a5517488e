using System;
using System.Collections.Generic;
using Ixdalin.Vms.Backend.VrmAuthPluginService.Service;

namespace Ixdalin.Vms.Backend.VrmAuthPluginService.GartevoConfig
{
    public interface IPermissionProvider
    {
        /// <summary>
        /// The signed-in user's permission on each camera of the VRM, or null when the VRM is not
        /// configured.
        /// </summary>
        IEnumerable<CameraPermission> GetPermissions(Guid vrmGuid, out bool isInAdminGroup);
    }
}
