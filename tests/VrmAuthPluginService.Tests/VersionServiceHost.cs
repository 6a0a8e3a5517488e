using System;
using System.ServiceModel;
using Ixdalin.Vms.Shared.WebServices.Contracts.VersionInformation;

namespace VrmAuthPluginService.Tests
{
    /// <summary>
    /// A VersionInformationService on loopback port 5392 that reports ServerVersion.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public sealed class VersionServiceHost : IVersionInformationService, IDisposable
    {
        private readonly ServiceHost host;

        public VersionServiceHost(Version serverVersion)
        {
            ServerVersion = serverVersion;
            // Passing an instance to ServiceHost requires InstanceContextMode.Single, which the
            // ServiceBehavior attribute sets.
            host = new ServiceHost(this);
            host.AddServiceEndpoint(typeof(IVersionInformationService), new NetTcpBinding(SecurityMode.None),
                "net.tcp://127.0.0.1:5392/GARTEVO/VersionInformationService");
            host.Open();
        }

        /// <summary>
        /// It is settable, so a test can change the reported version while the host stays open.
        /// </summary>
        public Version ServerVersion { get; set; }

        public Version GetServerVersion() => ServerVersion;

        public Version GetVersion() => ServiceVersions.VersionInformationCurrentVersion;

        public void Dispose() => host.Close();
    }
}
