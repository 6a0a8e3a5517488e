using System;
using System.Collections.Generic;
using Ixdalin.Vms.Backend.VrmAuthPluginService.Service;
using Ixdalin.Vms.Shared.WebServices.Contracts.DataAccess;

namespace Ixdalin.Vms.Backend.VrmAuthPluginService.GartevoConfig
{
    /// <summary>
    /// Admin-group users get every permission on every camera. Others get a camera's live,
    /// playback, export and PTZ rights unless their group is denied that directive, and nothing
    /// on a camera whose Access is denied; no directive grants delete, protect, unprotect or
    /// restrict, so those stay with the admin group.
    /// </summary>
    public class PermissionProvider : IPermissionProvider
    {
        private readonly GartevoConfigScanner configScanner;

        public PermissionProvider(GartevoConfigScanner configScanner)
        {
            this.configScanner = configScanner ?? throw new ArgumentNullException(nameof(configScanner));
        }

        public IEnumerable<CameraPermission> GetPermissions(Guid vrmGuid, out bool isInAdminGroup)
        {
            isInAdminGroup = this.configScanner.IsInAdminGroup;
            var cameras = this.configScanner.GetCameras(vrmGuid);
            if (cameras == null)
            {
                return null;
            }

            var permissions = new List<CameraPermission>();
            foreach (var camera in cameras)
            {
                var permission = new CameraPermission(camera.Name, camera.LineNumber);
                if (isInAdminGroup)
                {
                    permission.GrantAllPermissions();
                }
                else if (!IsDenied(camera, Directive.Access))
                {
                    permission.ViewLiveVideo = !IsDenied(camera, Directive.LiveVideo);
                    permission.PlaybackVideo = !IsDenied(camera, Directive.PlaybackVideo);
                    permission.ExportVideo = !IsDenied(camera, Directive.Export);
                    permission.UsePtz = !IsDenied(camera, Directive.PtzControl);
                }

                permissions.Add(permission);
            }

            return permissions;
        }

        private static bool IsDenied(ConfigurationEntity entity, Directive directive)
        {
            var mask = entity.Denials?.DenialMask;
            var bit = (int)directive;
            return mask != null && bit / 8 < mask.Length && (mask[bit / 8] & (1 << (bit % 8))) != 0;
        }
    }
}
