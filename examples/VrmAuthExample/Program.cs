/*
 * Runs one sign-in through GartevoVrmConnector from the command line and prints the connection
 * state, the admin flag and each camera's rights. The first argument picks the overload, and each
 * case's when guard demands the exact argument count, so a known mode with the wrong count falls
 * through to the usage text and exit code 2.
 */
using System;
using Ixdalin.Vms.Backend.VrmAuthPluginService.Service;
using log4net.Config;

namespace VrmAuthExample
{
    /// <summary>
    /// Does the VRM plug-in's part: signs in with the overload that the command line selects and
    /// prints the outcome. The connector's log goes to the console.
    /// </summary>
    internal static class Program
    {
        private const string Usage =
            "Usage: VrmAuthExample single SERVER USER PASSWORD VRMGUID\n" +
            "       VrmAuthExample foureyes SERVER USER1 PASSWORD1 USER2 PASSWORD2 VRMGUID\n" +
            "       VrmAuthExample token SERVER TOKEN VRMGUID";

        private static int Main(string[] args)
        {
            BasicConfigurator.Configure();
            IGartevoVrmConnector connector = new GartevoVrmConnector();
            GartevoAuthenticateAndPermissionResult result;
            // With no arguments the switch sees the empty string, which matches no case and so
            // reaches the usage text.
            switch (args.Length > 0 ? args[0] : string.Empty)
            {
                case "single" when args.Length == 5:
                    // Guid.Parse throws on a malformed VRM id, so a bad last argument ends the
                    // program with an exception rather than the usage text.
                    result = connector.ConnectAndGetPermissions(args[1], args[2], args[3], Guid.Parse(args[4]));
                    break;
                case "foureyes" when args.Length == 7:
                    result = connector.ConnectAndGetPermissions(args[1], args[2], args[3], args[4], args[5], Guid.Parse(args[6]));
                    break;
                case "token" when args.Length == 4:
                    result = connector.ConnectAndGetPermissions(args[1], args[2], Guid.Parse(args[3]));
                    break;
                default:
                    Console.Error.WriteLine(Usage);
                    return 2;
            }

            Console.WriteLine($"State: {result.ConnectionState}");
            Console.WriteLine($"In admin group: {result.IsInAdminGroup}");
            // A null permission list is printed as no cameras.
            foreach (var permission in result.AuthPermission ?? new CameraPermission[0])
            {
                Console.WriteLine($"Camera {permission.CameraIdentifier} line {permission.LineNumber}: live={permission.ViewLiveVideo} " +
                    $"playback={permission.PlaybackVideo} export={permission.ExportVideo} ptz={permission.UsePtz} delete={permission.DeleteVideo} " +
                    $"protect={permission.ProtectVideo} unprotect={permission.UnprotectVideo} restrict={permission.RestrictVideo}");
            }

            // Exits with 0 whatever the connection state, so only the printed state shows a failed
            // sign-in.
            return 0;
        }
    }
}
