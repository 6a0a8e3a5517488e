/*
 * Checks GartevoVrmConnector and ServerVersionPortResolver against no server, a local
 * VersionInformationService and a local token endpoint. A failed sign-in still returns a result:
 * ServerNotReachable when no version answer arrives, and NotAuthenticated when the version answers
 * but the token is not exchanged. The resolver tests show that the data access port follows the
 * server version and is cached per server name, ignoring case, until Invalidate.
 */
using System;
using Ixdalin.Vms.Backend.VrmAuthPluginService.Service;
using Xunit;

namespace VrmAuthPluginService.Tests
{
    /// <summary>
    /// Tests that host the VersionInformationService on 127.0.0.1:5392 share one collection, so
    /// that they never run together. Nothing listens on 127.0.0.2.
    /// </summary>
    [Collection("port 5392")]
    public class ConnectorTests
    {
        private const string Unreachable = "127.0.0.2";

        [Fact]
        public void SingleSignInWithoutServerIsNotReachable()
        {
            var result = new GartevoVrmConnector().ConnectAndGetPermissions(Unreachable, "user", "pw", Guid.NewGuid());

            Assert.Equal(ClientConnectionState.ServerNotReachable, result.ConnectionState);
            // Even a failed sign-in gives an empty permission list, not null.
            Assert.Empty(result.AuthPermission);
        }

        [Fact]
        public void FourEyesSignInWithoutServerIsNotReachable()
        {
            var result = new GartevoVrmConnector().ConnectAndGetPermissions(Unreachable, "user1", "pw1", "user2", "pw2", Guid.NewGuid());

            Assert.Equal(ClientConnectionState.ServerNotReachable, result.ConnectionState);
            Assert.Empty(result.AuthPermission);
        }

        [Fact]
        public void TokenSignInNeedsAnExchangedToken()
        {
            var connector = new GartevoVrmConnector();
            Assert.Equal(ClientConnectionState.ServerNotReachable, connector.ConnectAndGetPermissions(Unreachable, "token", Guid.NewGuid()).ConnectionState);

            using (new VersionServiceHost(new Version(14, 0)))
            {
                // The server answers its version, but the token is empty, and no token endpoint
                // listens on 5422.
                Assert.Equal(ClientConnectionState.NotAuthenticated, connector.ConnectAndGetPermissions("127.0.0.1", "", Guid.NewGuid()).ConnectionState);
                Assert.Equal(ClientConnectionState.NotAuthenticated, connector.ConnectAndGetPermissions("127.0.0.1", "token", Guid.NewGuid()).ConnectionState);

                // The endpoint answers with a certificate that names localhost, not 127.0.0.1.
                using (new TokenEndpoint())
                {
                    Assert.Equal(ClientConnectionState.NotAuthenticated, connector.ConnectAndGetPermissions("127.0.0.1", "token", Guid.NewGuid()).ConnectionState);
                }
            }
        }

        [Fact]
        public void PortFollowsTheServerVersionAndIsCachedPerServer()
        {
            var resolver = new ServerVersionPortResolver();
            // Clears any port cached for localhost before checking that an absent server gives
            // null.
            resolver.Invalidate("localhost");
            Assert.Null(resolver.ResolveDataAccessPort("localhost"));

            using (var server = new VersionServiceHost(new Version(14, 1, 0)))
            {
                Assert.Equal(5393, resolver.ResolveDataAccessPort("localhost"));

                server.ServerVersion = new Version(14, 0, 2);
                // The server now reports 14.0.2, yet the port cached from 14.1.0 is returned, and
                // the case of the name makes no difference.
                Assert.Equal(5393, resolver.ResolveDataAccessPort("LOCALHOST"));

                resolver.Invalidate("LocalHost");
                // Invalidating under another spelling clears the entry, so the next call asks
                // again and gets 5392.
                Assert.Equal(5392, resolver.ResolveDataAccessPort("localhost"));
                // Leaves no cached port for localhost behind.
                resolver.Invalidate("localhost");
            }

            // new Version(14, 1) has no build number, which System.Version compares below 0, so it
            // ranks under 14.1.0 and gives 5392.
            Assert.Equal(5392, ServerVersionPortResolver.GetDataAccessPort(new Version(14, 1)));
            Assert.Equal(5393, ServerVersionPortResolver.GetDataAccessPort(new Version(15, 0)));
        }
    }
}
