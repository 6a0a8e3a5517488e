using System;
using System.Collections.Generic;
using System.Threading;
using Ixdalin.Vms.Backend.VrmAuthPluginService.GartevoConfig;
using Ixdalin.Vms.Shared.WebServices.Contracts.AuthenticationService;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;
using log4net;

namespace Ixdalin.Vms.Backend.VrmAuthPluginService.Service;

public class GartevoVrmConnector : IGartevoVrmConnector
{
    private static readonly ILog Logger = LogManager.GetLogger(typeof(GartevoVrmConnector));

    public GartevoAuthenticateAndPermissionResult ConnectAndGetPermissions(
        string serverAddress,
        string username1,
        string password1,
        string username2,
        string password2,
        Guid vrmGuid)
    {
        Logger.DebugFormat("Server Address:{0} - Connecting using four eye user credentials.", serverAddress);
        using var dataAccessServiceClient = new DataAccessServiceClient(AuthApplicationType.Backend);
        Credentials credentials = new FourEyesUserCredentials
        {
            Name = username1,
            Password = password1,
            Name2 = username2,
            Password2 = password2
        };

        return GartevoAuthenticateAndGetPermissionResult(serverAddress, vrmGuid, dataAccessServiceClient, credentials);
    }

    public GartevoAuthenticateAndPermissionResult ConnectAndGetPermissions(string serverAddress, string username, string password, Guid vrmGuid)
    {
        Logger.DebugFormat("Server Address:{0} - Connecting using single user credentials.", serverAddress);
        var dataAccessServiceClient = new DataAccessServiceClient(AuthApplicationType.Backend);
        try
        {
            Credentials credentials = new UserCredentials
            {
                Name = username,
                Password = password
            };

            var result = GartevoAuthenticateAndGetPermissionResult(serverAddress, vrmGuid, dataAccessServiceClient, credentials);
            return result.ConnectionState == ClientConnectionState.AdditionalUserOptional ?
                ConnectAndGetPermissions(serverAddress, username, password, username, password, vrmGuid) :
                result;
        }
        finally
        {
            dataAccessServiceClient?.Dispose();
        }
    }

    public GartevoAuthenticateAndPermissionResult ConnectAndGetPermissions(string serverAddress, string token, Guid vrmGuid)
    {
        var accessToken = string.Empty;
        Logger.DebugFormat("Server Address:{0} - Connecting using token.", serverAddress);

        using var timeoutCts = new CancellationTokenSource(Constants.HttpRequestTimeout);
        var (tokenExchangeSucceeded, tokenExchangeResult) = TokenExchangeClient
            .ExchangeTokenAsync(serverAddress, token, timeoutCts.Token)
            .ConfigureAwait(false)
            .GetAwaiter()
            .GetResult();
        if (!tokenExchangeSucceeded)
        {
            Logger.Error("Token exchange failed: " + tokenExchangeResult);
            return new GartevoAuthenticateAndPermissionResult { ConnectionState = ClientConnectionState.NotAuthenticated };
        }

        Logger.Debug("Token exchange succeeded.");
        accessToken = tokenExchangeResult;
        var dataAccessServiceClient = new DataAccessServiceClient(AuthApplicationType.Backend);
        try
        {
            Credentials credentials = new TokenCredentials
            {
                Name = string.Empty,
                Token = accessToken
            };

            return GartevoAuthenticateAndGetPermissionResult(serverAddress, vrmGuid, dataAccessServiceClient, credentials);
        }
        finally
        {
            dataAccessServiceClient?.Dispose();
        }
    }

    private static GartevoAuthenticateAndPermissionResult GartevoAuthenticateAndGetPermissionResult(string serverAddress, Guid vrmGuid, DataAccessServiceClient dataAccessServiceClient, Credentials credentials)
    {
        var connectionState = dataAccessServiceClient.Connect(serverAddress, credentials);

        var result = new GartevoAuthenticateAndPermissionResult
        {
            ConnectionState = connectionState,
            AuthPermission = new List<CameraPermission>()
        };

        if (connectionState != ClientConnectionState.Authenticated)
        {
            return result;
        }

        // If the cred is wrong for "normal" user perspective then we should not return with> Permissions
        // We differentiate between Admin Group User and Normal Group User to not authenticate Normal Group Users
        var configScanner = new GartevoConfigScanner(dataAccessServiceClient.Service);
        IPermissionProvider provider = new PermissionProvider(configScanner);

        var permissions = provider.GetPermissions(vrmGuid, out var isInAdminGroup);

        if (permissions == null)
        {
            result.ConnectionState = ClientConnectionState.NotAuthenticated;
        }
        
        result.IsInAdminGroup = isInAdminGroup;
        result.AuthPermission = permissions;

        return result;
    }
}
