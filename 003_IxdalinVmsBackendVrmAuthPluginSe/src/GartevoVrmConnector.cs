/*
 * Logs a user in to a server and, on success, reads that user's camera permissions for vrmGuid.
 * Each of the three entry points (two users, one user, or an external token) first resolves the
 * DataAccessService port. It then opens a DataAccessServiceClient that is disposed when the call
 * returns. The shared helper connects and drops the cached port when the server was unreachable.
 * It reads permissions only in the Authenticated state. Every result carries a
 * ClientConnectionState, and its permission list may be empty or null.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Ixdalin.Vms.Backend.VrmAuthPluginService.GartevoConfig;
using Ixdalin.Vms.Shared.WebServices.Contracts;
using Ixdalin.Vms.Shared.WebServices.Contracts.AuthenticationService;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;
using log4net;

namespace Ixdalin.Vms.Backend.VrmAuthPluginService.Service
{
    public class GartevoVrmConnector : IGartevoVrmConnector
    {
        private static ILog Logger = LogManager.GetLogger(typeof(GartevoVrmConnector));

        private readonly IServerVersionPortResolver portResolver;

        /// <summary>
        /// Uses the default resolver, whose port cache is static and so shared with every other
        /// resolver instance.
        /// </summary>
        public GartevoVrmConnector()
            : this(new ServerVersionPortResolver())
        {
        }

        public GartevoVrmConnector(IServerVersionPortResolver portResolver)
        {
            this.portResolver = portResolver ?? throw new ArgumentNullException(nameof(portResolver));
        }

        /// <summary>
        /// Four-eyes login: both user name and password pairs are sent together in one
        /// FourEyesUserCredentials.
        /// </summary>
        public GartevoAuthenticateAndPermissionResult ConnectAndGetPermissions(string serverAddress, string username1, string password1, string username2, string password2, Guid vrmGuid)
        {
            Logger.DebugFormat("Server Address:{0} - Connecting using four eye user credentials.", serverAddress);

            var port = this.portResolver.ResolveDataAccessPort(serverAddress);
            // A null port means the server version could not be read, so no connection is
            // attempted.
            if (port == null)
            {
                return CreateServerNotReachableResult();
            }

            // Disposing the client at the end of the block closes its channel after the
            // permissions have been read.
            using (var dataAccessServiceClient = new DataAccessServiceClient(AuthApplicationType.HttpAccess, port.Value))
            {
                var credentials = new FourEyesUserCredentials
                {
                    Name = username1,
                    Password = password1,
                    Name2 = username2,
                    Password2 = password2
                };

                return GartevoAuthenticateAndGetPermissionResult(serverAddress, vrmGuid, dataAccessServiceClient, credentials);
            }
        }

        public GartevoAuthenticateAndPermissionResult ConnectAndGetPermissions(string serverAddress, string username, string password, Guid vrmGuid)
        {
            Logger.DebugFormat("Server Address:{0} - Connecting using single user credentials.", serverAddress);

            var port = this.portResolver.ResolveDataAccessPort(serverAddress);
            if (port == null)
            {
                return CreateServerNotReachableResult();
            }

            using (var dataAccessServiceClient = new DataAccessServiceClient(AuthApplicationType.HttpAccess, port.Value))
            {
                var credentials = new UserCredentials
                {
                    Name = username,
                    Password = password
                };

                var ret = GartevoAuthenticateAndGetPermissionResult(serverAddress, vrmGuid, dataAccessServiceClient, credentials);
                // When the server reports a second user as optional, the login is repeated as
                // four-eyes with the same user in both slots. The retry resolves the port again,
                // normally from the cache, and opens a second client while this one is still open.
                if (ret.ConnectionState == ClientConnectionState.AdditionalUserOptional)
                {
                    // add additional user for more permissions but for now add single user credentials to four eye details
                    ret = this.ConnectAndGetPermissions(serverAddress, username, password, username, password, vrmGuid);
                }

                return ret;
            }
        }

        public GartevoAuthenticateAndPermissionResult ConnectAndGetPermissions(string serverAddress, string token, Guid vrmGuid)
        {
            Logger.DebugFormat("Server Address:{0} - Connecting using token.", serverAddress);

            var port = this.portResolver.ResolveDataAccessPort(serverAddress);
            if (port == null)
            {
                return CreateServerNotReachableResult();
            }

            // The token passed to the exchange is cancelled after HttpRequestTimeout, 10 seconds.
            using (var tokenCts = new System.Threading.CancellationTokenSource(Constants.HttpRequestTimeout))
            {
                // The async exchange is waited on synchronously. data holds the exchanged token on
                // success and the text logged on failure.
                var (success, data) = TokenExchangeClient
                    .ExchangeTokenAsync(serverAddress, token, tokenCts.Token)
                    .ConfigureAwait(false).GetAwaiter().GetResult();

                if (!success)
                {
                    Logger.Error("Token exchange failed: " + data);
                    // This result leaves AuthPermission null, unlike the unreachable result.
                    return new GartevoAuthenticateAndPermissionResult { ConnectionState = ClientConnectionState.NotAuthenticated };
                }

                Logger.Debug("Token exchange succeeded.");

                using (var dataAccessServiceClient = new DataAccessServiceClient(AuthApplicationType.HttpAccess, port.Value))
                {
                    // The exchanged token, not the caller's original token, is sent, with an empty
                    // user name.
                    var credentials = new TokenCredentials
                    {
                        Name = string.Empty,
                        Token = data,
                    };

                    return GartevoAuthenticateAndGetPermissionResult(serverAddress, vrmGuid, dataAccessServiceClient, credentials);
                }
            }
        }

        private static GartevoAuthenticateAndPermissionResult CreateServerNotReachableResult()
        {
            return new GartevoAuthenticateAndPermissionResult
            {
                ConnectionState = ClientConnectionState.ServerNotReachable,
                AuthPermission = new List<CameraPermission>()
            };
        }

        private GartevoAuthenticateAndPermissionResult GartevoAuthenticateAndGetPermissionResult(string serverAddress, Guid vrmGuid, DataAccessServiceClient dataAccessServiceClient, Credentials credentials)
        {
            var connectionState = dataAccessServiceClient.Connect(serverAddress, credentials);
            // Dropping the cached port makes the next connection to this server query its version
            // again, so a server whose port has changed is found.
            if (connectionState == ClientConnectionState.ServerNotReachable)
            {
                this.portResolver.Invalidate(serverAddress);
            }

            var ret = new GartevoAuthenticateAndPermissionResult()
            {
                ConnectionState = connectionState,
                AuthPermission = new List<CameraPermission>()
            };

            if (connectionState == ClientConnectionState.Authenticated)
            {
                // If the cred is wrong for "normal" user perspective then we should not return with> Permissions
                // We differentiate between Admin Group User and Normal Group User to not authenticate Normal Group Users
                IPermissionProvider provider = new PermissionProvider(new GartevoConfigScanner(dataAccessServiceClient.Service));
                // The provider reads configuration through dataAccessServiceClient.Service, which
                // works only while this client is Authenticated and not yet disposed;
                // GetPermissions also sets isInAdminGroup.
                var result = provider.GetPermissions(vrmGuid, out var isInAdminGroup);
                // Null means vrmGuid was not found in the configuration. The state drops to
                // NotAuthenticated, and AuthPermission becomes null below.
                if (result == null)
                {
                    Logger.Warn($"VRM with GUID {vrmGuid} is not configured under GARTEVO. User permissions cannot be retrieved.");
                    ret.ConnectionState = ClientConnectionState.NotAuthenticated;
                }

                // Copied whatever GetPermissions returned.
                ret.IsInAdminGroup = isInAdminGroup;
                ret.AuthPermission = result;
            }

            return ret;
        }
    }
}
