/*
 * Checks that PermissionProvider, reading the configuration through GartevoConfigScanner, turns a
 * session group and per-camera denial masks into camera rights for one VRM. An in-memory
 * IDataAccessService supplies the configuration. It holds one recorder, two cameras under it and
 * one camera under another parent.
 */
using System;
using System.Linq;
using Ixdalin.Vms.Backend.VrmAuthPluginService.GartevoConfig;
using Ixdalin.Vms.Shared.WebServices.Contracts.DataAccess;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;
using Xunit;

namespace VrmAuthPluginService.Tests
{
    public class PermissionTests
    {
        /// <summary>
        /// The server's side of the configuration read.
        /// </summary>
        private class ConfigurationService : IDataAccessService
        {
            public Configuration Configuration { get; set; }

            public Configuration GetConfiguration() => Configuration;

            public Version GetVersion() => new Version(2, 24);
        }

        /// <summary>
        /// Generated once per test run and used both as the recorder's id and as the VRM that the
        /// tests ask about.
        /// </summary>
        private static readonly Guid Vrm = Guid.NewGuid();

        private static ConfigurationService Server(bool admin, params Directive[] denied)
        {
            // Three bytes hold one bit per directive, so only directive values below 24 fit.
            var mask = new byte[3];
            foreach (var directive in denied)
            {
                // A directive with value 10, for example, sets bit 2 of byte 1.
                mask[(int)directive / 8] |= (byte)(1 << ((int)directive % 8));
            }

            return new ConfigurationService
            {
                Configuration = new Configuration
                {
                    SessionGroup = new AuthenticationGroup { Name = "group", IsAdminGroup = admin },
                    Entities = new[]
                    {
                        new ConfigurationEntity { Id = Vrm, EntityType = EntityTypeAll.Recorder, Name = "vrm" },
                        new ConfigurationEntity { Id = Guid.NewGuid(), ParentId = Vrm, EntityType = EntityTypeAll.Camera, Name = "cam1", LineNumber = 1, Denials = new DenialBytes { DenialMask = mask } },
                        new ConfigurationEntity { Id = Guid.NewGuid(), ParentId = Vrm, EntityType = EntityTypeAll.Camera, Name = "cam2", LineNumber = 2 },
                        new ConfigurationEntity { Id = Guid.NewGuid(), ParentId = Guid.NewGuid(), EntityType = EntityTypeAll.Camera, Name = "elsewhere", LineNumber = 1 },
                    }
                }
            };
        }

        private static IPermissionProvider Provider(ConfigurationService server) =>
            new PermissionProvider(new GartevoConfigScanner(server));

        [Fact]
        public void CamerasOfTheVrmCarryTheGroupsRights()
        {
            // Only the cameras parented to the VRM come back, in order, with their names as
            // identifiers and their line numbers.
            var permissions = Provider(Server(false, Directive.PlaybackVideo, Directive.PtzControl)).GetPermissions(Vrm, out var isAdmin).ToList();

            Assert.False(isAdmin);
            Assert.Equal(new[] { ("cam1", 1), ("cam2", 2) }, permissions.Select(p => (p.CameraIdentifier, p.LineNumber)));
            var cam1 = permissions[0];
            Assert.True(cam1.ViewLiveVideo && cam1.ExportVideo);
            // Delete and protect are false for cam1 although the mask does not deny them.
            Assert.False(cam1.PlaybackVideo || cam1.UsePtz || cam1.DeleteVideo || cam1.ProtectVideo);
            var cam2 = permissions[1];
            Assert.True(cam2.ViewLiveVideo && cam2.PlaybackVideo && cam2.ExportVideo && cam2.UsePtz);
        }

        [Fact]
        public void DeniedAccessLeavesNoRights()
        {
            var cam1 = Provider(Server(false, Directive.Access)).GetPermissions(Vrm, out _).First();

            // Denying Access clears live, playback, export and PTZ for that camera.
            Assert.False(cam1.ViewLiveVideo || cam1.PlaybackVideo || cam1.ExportVideo || cam1.UsePtz);
        }

        [Fact]
        public void AdminGroupGetsEveryRight()
        {
            // The admin group has Access denied too, yet it gets every right.
            var permissions = Provider(Server(true, Directive.Access)).GetPermissions(Vrm, out var isAdmin).ToList();

            Assert.True(isAdmin);
            Assert.All(permissions, p => Assert.True(p.ViewLiveVideo && p.PlaybackVideo && p.DeleteVideo && p.ProtectVideo
                && p.UnprotectVideo && p.ExportVideo && p.RestrictVideo && p.UsePtz));
        }

        [Fact]
        public void UnknownVrmGivesNullButStillTellsTheGroup()
        {
            // An id that is not a recorder in the configuration gives null, but the admin flag
            // still comes from the session group.
            Assert.Null(Provider(Server(true)).GetPermissions(Guid.NewGuid(), out var isAdmin));
            Assert.True(isAdmin);
        }
    }
}
