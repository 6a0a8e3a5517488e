using System;
using System.Net.Security;
using System.Runtime.CompilerServices;
using System.Security.Authentication;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Security;
using Ixdalin.Vms.Shared.WebServices.Contracts.AuthenticationService;
using Ixdalin.Vms.Shared.WebServices.Contracts.DataAccess;
using Ixdalin.Vms.Shared.WebServices.Contracts.Exceptions;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;
using log4net;

namespace Ixdalin.Vms.Backend.VrmAuthPluginService.Service;

/// <summary>
/// Base class for the GARTEVO Service Client Access.
/// Contains the common methods for connecting, disconnecting and so on.
/// </summary>
/// <typeparam name="TContract">The contract type of the WCF service</typeparam>
public abstract class BaseServiceClient<TContract> : IBaseServiceClient<TContract>, IDisposable where TContract: IVersion
{
    private static readonly ILog Logger = LogManager.GetLogger(typeof(BaseServiceClient<TContract>));

    private readonly AuthApplicationType applicationType;

    private ClientConnectionState connectionState = ClientConnectionState.NotAuthenticated;

    private bool isDisposed;
    private readonly string serviceName;

    private TContract service;

    private Version serviceVersion;

    /// <summary>
    /// Creates the Channel Factory client.
    /// Used for creating the service proxy.
    /// </summary>
    /// <typeparam name="TChannel">The service channel type.</typeparam>
    /// <param name="servicename">The service name, i.e. the name of the contract that identifies a service.</param>
    /// <param name="serverName">The server name.</param>
    /// <returns>The channel factory</returns>
    protected abstract ChannelFactory<TChannel> CreateChannelFactory<TChannel>(string servicename, string serverName) where TChannel : TContract;

    /// <summary>
    /// The current communication state.
    /// </summary>
    private CommunicationState communicationState = CommunicationState.Closed;

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="serviceName">The service name.</param>
    /// <param name="authApplicationType">The authentication type.</param>
    protected BaseServiceClient(string serviceName, AuthApplicationType authApplicationType)
    {
        this.serviceName = serviceName;
        applicationType = authApplicationType;
    }

    /// <summary>
    /// Disposal of the service.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Can be called when the service gets disposed.
    /// This method handles the disposal and flags the service as disposed.
    /// </summary>
    /// <param name="disposing">Handles the explicit or implicit disposal of the service.</param>
    protected virtual void Dispose(bool disposing)
    {
        // Make sure that we dispose only once
        if (isDisposed || !disposing)
        {
            return;
        }

        try
        {
            Disconnect();
            service = default;
        }
        finally
        {
            isDisposed = true;
        }
    }

    /// <summary>
    /// Gets the service contract instance.
    /// </summary>
    public TContract Service
    {
        get
        {
            CheckAndThrowObjectDisposedException(nameof(Service));
            if (service == null || connectionState != ClientConnectionState.Authenticated)
            {
                throw new InvalidOperationException("Service is not connected.");
            }

            return service;
        }
    }

    /// <summary>
    /// Gets the client connection state.
    /// </summary>
    public ClientConnectionState ConnectionState
    {
        get
        {
            CheckAndThrowObjectDisposedException(nameof(ConnectionState));
            return connectionState;
        }
    }

    /// <summary>
    /// Gets the service version.
    /// </summary>
    public Version Version
    {
        get
        {
            CheckAndThrowObjectDisposedException(nameof(Version));
            return serviceVersion ??= Service.GetVersion();
        }
    }

    /// <summary>
    /// Connects to the service.
    /// </summary>
    /// <param name="serverAddress">The server address to connect to.</param>
    /// <param name="credentials">The credentials.</param>
    /// <returns>The ConnectionState.</returns>
    public ClientConnectionState Connect(string serverAddress, Credentials credentials)
    {
        CheckAndThrowObjectDisposedException(nameof(Connect));

        // createChannel throws an exception if service is not available or user name/password are wrong.
        try
        {
            service = GetService(
                serverAddress,
                credentials,
                applicationType);
        }
        catch (Exception ex)
        {
            Logger.ErrorFormat("Caught exception {0}:{1}", ex.GetType().Name, ex);
            if (ex.InnerException != null)
            {
                Logger.ErrorFormat("Exception has inner exception of type {0}:{1}", ex.InnerException.GetType().Name, ex.InnerException.Message);
            }

            throw;
        }

        // getService return service proxy as System.Object: 
        // https://msdn.microsoft.com/en-us/library/system.servicemodel.channels.channelfactory.createchannel(v=vs.110).aspx
        // for connection state, we need to cast to System.ServiceModel.ICommunicationObject. This contains among others the open method and the state.
        // https://msdn.microsoft.com/en-us/library/system.servicemodel.icommunicationobject.open(v=vs.110).aspx
        var communicationObject = service as ICommunicationObject;
        if (communicationObject == null)
        {
            connectionState = ClientConnectionState.ServerNotReachable;
            return connectionState;
        }

        communicationState = communicationObject.State;
        Logger.DebugFormat("Server Address:{0} - Communication state = '{1}'", serverAddress, communicationState);

        
        var clientConnectionState = ClientConnectionState.NotAuthenticated;

        try
        {
            Logger.DebugFormat("Server Address:{0} - Trying to connect to {1} ... ", serverAddress, serviceName);
            communicationObject.Open();
            Logger.DebugFormat("Server Address:{0} - OK.", serverAddress);
            communicationState = communicationObject.State;
            Logger.DebugFormat("Server Address:{0} - Communication state = '{1}'", serverAddress, communicationState);
            // Only by calling Open the server gets asked if credentials are correct and the user is authenticated.
            // Assign member here and not before this check
            clientConnectionState = ClientConnectionState.Authenticated;
        }
        catch (EndpointNotFoundException ex)
        {
            communicationState = communicationObject.State;
            Logger.DebugFormat("Server Address:{0} - Communication state = '{1}'", serverAddress, communicationState);
            if (ex.InnerException != null)
            {
                Logger.WarnFormat("Server Address:{0} - EndpointNotFoundException: server not found, {1}", serverAddress, ex.InnerException.Message);
            }
            else
            {
                Logger.WarnFormat("Server Address:{0} - EndpointNotFoundException: server not found", serverAddress);
            }

            clientConnectionState = ClientConnectionState.ServerNotReachable;
        }
        catch (MessageSecurityException ex)
        {
            communicationState = communicationObject.State;
            Logger.DebugFormat("Server Address:{0} - Communication state = '{1}'", serverAddress, communicationState);
            if (ex.InnerException != null)
            {
                if (ex.InnerException.Message == "FourEyesAuthenticationRequired")
                {
                    clientConnectionState = ClientConnectionState.AdditionalUserRequired;
                }
                else if (ex.InnerException.Message == "FourEyesAuthenticationOptional")
                {
                    clientConnectionState = ClientConnectionState.AdditionalUserOptional;
                }
                else
                {
                    Logger.WarnFormat("Server Address:{0} - MessageSecurityException: wrong user name or password, {1}", serverAddress, ex.InnerException.Message);
                    clientConnectionState = ClientConnectionState.NotAuthenticated;
                }
            }
            else
            {
                Logger.WarnFormat("Server Address:{0} - MessageSecurityException: wrong user name or password", serverAddress);
                clientConnectionState = ClientConnectionState.NotAuthenticated;
            }
        }
        catch (SecurityNegotiationException ex)
        {
            Logger.ErrorFormat("Server Address:{0} - SecurityNegotiationException: {1}", serverAddress, ex);
            clientConnectionState = ClientConnectionState.ServerNotReachable;
        }
        catch (CommunicationException ex)
        {
            Logger.ErrorFormat("Server Address:{0} - CommunicationException: {1}", serverAddress, ex);
            clientConnectionState = ClientConnectionState.ServerNotReachable;
        }
        catch (InvalidCredentialException ex)
        {
            Logger.ErrorFormat("Server Address:{0} - InvalidCredentialException: {1}", serverAddress, ex);
            clientConnectionState = ClientConnectionState.ServerNotReachable;
        }

        connectionState = clientConnectionState;
        return clientConnectionState;
    }

    /// <summary>
    /// Disconnects from the service.
    /// </summary>
    public void Disconnect()
    {
        CheckAndThrowObjectDisposedException(nameof(Disconnect));

        var localConnectionState = connectionState;
        var localCommunicationState = CommunicationState.Faulted;
        if (connectionState != ClientConnectionState.Authenticated)
        {
            return; // Nothing to do
        }

        try
        {
            if (service is not ICommunicationObject communicationObject)
            {
                return; // Service not open
            }

            localCommunicationState = communicationObject.State;
            if (localCommunicationState == CommunicationState.Opened)
            {
                Logger.DebugFormat("Trying to close {0} ... ", serviceName);
                communicationObject.Close();
                localCommunicationState = communicationObject.State;
                communicationState = localCommunicationState;
                Logger.DebugFormat("OK.");
                localConnectionState = ClientConnectionState.NotAuthenticated;
            }
            else if (localCommunicationState == CommunicationState.Faulted)
            {
                Logger.DebugFormat("Trying to abort {0} ... ", serviceName);
                communicationObject.Abort();
                localCommunicationState = communicationObject.State;
                communicationState = localCommunicationState;
                Logger.DebugFormat("OK.");
                localConnectionState = ClientConnectionState.NotAuthenticated;
            }
            else if (localCommunicationState == CommunicationState.Closed)
            {
                Logger.DebugFormat("{0} already closed ... ", serviceName);
                communicationState = localCommunicationState;
                localConnectionState = ClientConnectionState.NotAuthenticated;
            }
            else
            {
                Logger.DebugFormat("Connection state {0} unequal opened, closed or faulted", localCommunicationState);
            }
        }
        catch (Exception ex)
        {
            service = default;
            Logger.ErrorFormat("Caught exception {0} while closing {1} (state: {2}):{3}", ex.GetType().Name, serviceName, localCommunicationState, ex);
            if (ex.InnerException != null)
            {
                Logger.ErrorFormat("Exception has inner exception is of type {0}:{1}", ex.InnerException.GetType().Name, ex.InnerException.Message);
            }

            throw;
        }

        connectionState = localConnectionState;
    }

    /// <summary>
    /// Gets the service proxy.
    /// </summary>
    /// <param name="serverName">The IP address or host name of the server.</param>
    /// <param name="credentials">The user credentials.</param>
    /// <param name="authApplicationType">The identity of the client.</param>
    /// <returns>The service proxy.</returns>
    private TContract GetService(string serverName, Credentials credentials, AuthApplicationType authApplicationType)
    {
        var channelFactory = CreateChannelFactory<TContract>(serviceName, serverName);

        // To fill the credentials.
        ClientCredentialsHelper.SetClientCredentials(channelFactory, authApplicationType, credentials);
        channelFactory.Credentials.ServiceCertificate.Authentication.CertificateValidationMode = X509CertificateValidationMode.None;
        channelFactory.Credentials.ServiceCertificate.Authentication.RevocationMode = System.Security.Cryptography.X509Certificates.X509RevocationMode.NoCheck;
        var address = new EndpointAddress(new UriBuilder(channelFactory.Endpoint.Address.Uri) { Host = serverName }.Uri, channelFactory.Endpoint.Address.Identity, channelFactory.Endpoint.Address.Headers);
        channelFactory.Endpoint.Binding = SetWcfIdentityVerifier(channelFactory.Endpoint.Binding, new WcfIdentityVerifier());

        // As a workaround, it's not verified if the authentication certificate (from the server) issuer is a known Certificate Authority, 
        // because the own "GARTEVO certificate" is used as issuer, and this is not published as "Trusted Root Certificate Authorities".
        // (GARTEVO certificate = own CA certificate, created for a server and distributed to all clients.)
        return channelFactory.CreateChannel(address);
    }

    /// <summary> Sets the identity verifier for WCF communication. </summary>
    /// <param name="binding"> The binding. </param>
    /// <param name="identityVerifier"> The identity verifier. </param>
    /// <returns> The updated binding. </returns>
    private Binding SetWcfIdentityVerifier(Binding binding, IdentityVerifier identityVerifier)
    {
        var wcfBinding = new CustomBinding(binding);
        var bindingElement = wcfBinding.Elements.Find<SslStreamSecurityBindingElement>();
        if (bindingElement != null)
        {
            bindingElement.IdentityVerifier = identityVerifier;
        }

        return wcfBinding;
    }

    /// <summary>
    /// This method checks if the Service object is disposed.
    /// If it is disposed it throws an ObjectDisposedException.
    /// </summary>
    /// <param name="callerName">
    /// The calling method name. The optional parameter is automatically set by the compiler
    /// if not specified.
    /// </param>
    /// <exception cref="ObjectDisposedException">The exception that is thrown if the Service object is disposed.</exception>
    private void CheckAndThrowObjectDisposedException([CallerMemberName] string callerName = "")
    {
        if (isDisposed)
        {
            throw new ObjectDisposedException(GetType().Name, $"Service client for '{serviceName}' is disposed. Cannot execute call to '{callerName}'.");
        }
    }
}
