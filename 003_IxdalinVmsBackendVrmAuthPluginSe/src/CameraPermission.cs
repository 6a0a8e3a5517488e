/*
 * Holds one camera's eight permission flags (live view, playback, delete, protect, unprotect,
 * export, restrict and PTZ), together with the camera identifier and the configuration line it was
 * read from; every flag is false until set.
 */
namespace Ixdalin.Vms.Backend.VrmAuthPluginService.Service
{
    public class CameraPermission
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="cameraIdentifier">Camera identifier, as specified in configuration.</param>
        /// <param name="lineNumber">Line number where configuration was read [1...n].</param>
        public CameraPermission(string cameraIdentifier, int lineNumber)
        {
            CameraIdentifier = cameraIdentifier;
            LineNumber = lineNumber;
        }

        public string CameraIdentifier { get; set; }

        public int LineNumber { get; set; }

        public bool ViewLiveVideo { get; set; }

        public bool PlaybackVideo { get; set; }

        public bool DeleteVideo { get; set; }

        public bool ProtectVideo { get; set; }

        public bool UnprotectVideo { get; set; }

        public bool ExportVideo { get; set; }

        public bool RestrictVideo { get; set; }

        public bool UsePtz { get; set; }

        /// <summary>
        /// Sets all eight flags. A flag added to the class must also be added here and in
        /// RemoveAllPermissions, or the two methods stop covering every permission.
        /// </summary>
        public void GrantAllPermissions()
        {
            DeleteVideo = true;
            PlaybackVideo = true;
            ExportVideo = true;
            ProtectVideo = true;
            RestrictVideo = true;
            UnprotectVideo = true;
            ViewLiveVideo = true;
            UsePtz = true;
        }

        public void RemoveAllPermissions()
        {
            DeleteVideo = false;
            PlaybackVideo = false;
            ExportVideo = false;
            ProtectVideo = false;
            RestrictVideo = false;
            UnprotectVideo = false;
            ViewLiveVideo = false;
            UsePtz = false;
        }
    }
}
