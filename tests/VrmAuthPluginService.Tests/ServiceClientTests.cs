/*
 * Exercises the service client base through a subclass that reaches the in-process
 * VersionServiceHost over an unsecured net.tcp channel on port 5392. It checks the client's life
 * cycle: Service throws until Connect returns Authenticated, throws again after Disconnect, and
 * every member but Dispose throws ObjectDisposedException once the client is disposed.
 */
using System;
using System.ServiceModel;
using Ixdalin.Vms.Backend.VrmAuthPluginService.Service;
using Ixdalin.Vms.Shared.WebServices.Contracts.AuthenticationService;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;
using Ixdalin.Vms.Shared.WebServices.Contracts.VersionInformation;
using Xunit;

namespace VrmAuthPluginService.Tests
{
    /// <summary>
    /// Tests in one xUnit collection run one at a time, so only one host binds port 5392 at once.
    /// </summary>
    [Collection("port 5392")]
    public class ServiceClientTests
    {
        /// <summary>
        /// The base client over the unsecured VersionInformationService, which Mono can open.
        /// </summary>
        private class VersionClient : BaseServiceClient<IVersionInformationService>
        {
            public VersionClient()
                : base("VersionInformationService", AuthApplicationType.HttpAccess)
            {
            }

            /// <summary>
            /// Channel creation is replaced with a SecurityMode.None binding and a fixed loopback
            /// address so Connect reaches the test host; the path must match the one
            /// VersionServiceHost listens on.
            /// </summary>
            protected override ChannelFactory<TChannel> CreateChannelFactory<TChannel>(string serviceName, string serverName)
            {
                return new ChannelFactory<TChannel>(new NetTcpBinding(SecurityMode.None),
                    new EndpointAddress("net.tcp://localhost:5392/GARTEVO/" + serviceName));
            }
        }

        [Fact]
        public void ServiceIsThereOnlyWhileAuthenticated()
        {
            // The host opens before the client is built and closes after the client is disposed,
            // so the endpoint exists for the whole exchange.
            using (new VersionServiceHost(new Version(14, 1, 0)))
            using (var client = new VersionClient())
            {
                Assert.Equal(ClientConnectionState.NotAuthenticated, client.ConnectionState);
                Assert.Throws<InvalidOperationException>(() => client.Service);

                Assert.Equal(ClientConnectionState.Authenticated, client.Connect("127.0.0.1", new UserCredentials { Name = "u", Password = "p" }));
                Assert.Equal(new Version(14, 1, 0), client.Service.GetServerVersion());
                Assert.Equal(ServiceVersions.VersionInformationCurrentVersion, client.Version);

                client.Disconnect();
                Assert.Equal(ClientConnectionState.NotAuthenticated, client.ConnectionState);
                Assert.Throws<InvalidOperationException>(() => client.Service);
            }
        }

        [Fact]
        public void EveryMemberButDisposeThrowsOnceDisposed()
        {
            // Nothing in these tests listens on 5393. Only a client object is needed, and Version
            // already throws InvalidOperationException before any connection.
            var client = new DataAccessServiceClient(AuthApplicationType.HttpAccess, 5393);
            Assert.Throws<InvalidOperationException>(() => client.Version);
            client.Dispose();

            Assert.Throws<ObjectDisposedException>(() => client.Service);
            Assert.Throws<ObjectDisposedException>(() => client.ConnectionState);
            Assert.Throws<ObjectDisposedException>(() => client.Version);
            Assert.Throws<ObjectDisposedException>(() => client.Connect("127.0.0.1", new UserCredentials()));
            Assert.Throws<ObjectDisposedException>(() => client.Disconnect());
            // A second Dispose must not throw, which the test shows by calling it outside any
            // Assert.
            client.Dispose();
        }
    }
}
