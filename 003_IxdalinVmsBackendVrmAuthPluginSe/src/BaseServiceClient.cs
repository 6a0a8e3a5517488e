/*
 * Keeps one WCF channel for a service contract and logs it in. Connect builds a channel factory
 * through the subclass's CreateChannelFactory, applies the credentials, points the endpoint at the
 * given server and opens the channel. It turns the usual connection and login failures into a
 * ClientConnectionState instead of throwing. Each Connect replaces the shared channel, factory,
 * state and cached version, Disconnect closes or aborts them, and Dispose releases them. Service
 * and Version hand out the channel only while the state is Authenticated. Service, Version,
 * ConnectionState, Connect and Disconnect throw ObjectDisposedException after Dispose.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Security;
using Ixdalin.Vms.Shared.WebServices.Contracts;
using Ixdalin.Vms.Shared.WebServices.Contracts.AuthenticationService;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;
using Binding = System.ServiceModel.Channels.Binding;
using log4net;

namespace Ixdalin.Vms.Backend.VrmAuthPluginService.Service
{
    public abstract class BaseServiceClient<TContract> : IBaseServiceClient<TContract>, IDisposable
        where TContract : IVersion
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(BaseServiceClient<TContract>));

        private readonly AuthApplicationType applicationType;
        /// <summary>
        /// Becomes Authenticated only after a successful Open in Connect, and Service refuses to
        /// return the channel in any other state.
        /// </summary>
        private ClientConnectionState connectionState = ClientConnectionState.NotAuthenticated;
        private bool isDisposed;
        private readonly string serviceName;
        private TContract service;
        /// <summary>
        /// Kept so that a later Connect or Dispose can abort the factory built by the previous
        /// Connect.
        /// </summary>
        private ChannelFactory<TContract> channelFactory;
        private Version serviceVersion;
        /// <summary>
        /// The last channel state seen after creating, opening, closing or aborting the channel; it
        /// is read only for the debug log.
        /// </summary>
        private CommunicationState communicationState = CommunicationState.Closed;

        protected BaseServiceClient(string serviceName, AuthApplicationType authApplicationType)
        {
            this.serviceName = serviceName;
            this.applicationType = authApplicationType;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Nothing is released when disposing is false, and a second Dispose does nothing.
            if (this.isDisposed || !disposing)
            {
                return;
            }

            try
            {
                // Disconnect rethrows if closing fails; the finally block still aborts the factory
                // and marks the object disposed in that case.
                Disconnect();
                // A channel that never opened is left by Disconnect and released here.
                (this.service as ICommunicationObject)?.Abort();
                this.service = default;
            }
            finally
            {
                this.channelFactory?.Abort();
                this.isDisposed = true;
            }
        }

        public TContract Service
        {
            get
            {
                CheckAndThrowObjectDisposedException();

                // A channel that exists but did not log in, for example after a wrong password, is
                // not handed out; callers must check the state returned by Connect first.
                if (this.service == null || this.connectionState != ClientConnectionState.Authenticated)
                {
                    throw new InvalidOperationException("Service is not connected.");
                }

                return this.service;
            }
        }

        public ClientConnectionState ConnectionState
        {
            get
            {
                CheckAndThrowObjectDisposedException();

                return this.connectionState;
            }
        }

        public Version Version
        {
            get
            {
                CheckAndThrowObjectDisposedException();

                // Fetched once per Connect from the server and cached. It goes through Service, so
                // it throws when the client is not authenticated.
                return this.serviceVersion ?? (this.serviceVersion = Service.GetVersion());
            }
        }

        /// <summary>
        /// Returns the resulting state instead of throwing for unreachable servers and rejected
        /// credentials. Only failures while building the channel, and exception types not caught
        /// below, reach the caller.
        /// </summary>
        public ClientConnectionState Connect(string serverAddress, Credentials credentials)
        {
            CheckAndThrowObjectDisposedException();

            // The channel and factory of an earlier Connect are released, and the version is
            // fetched again from the server of this one.
            (this.service as ICommunicationObject)?.Abort();
            this.channelFactory?.Abort();
            this.serviceVersion = null;

            try
            {
                this.service = GetService(serverAddress, credentials, this.applicationType);
            }
            catch (Exception ex)
            {
                // Failures while building the factory or channel are logged together with their
                // inner exception, then rethrown unchanged.
                Logger.ErrorFormat("Caught exception {0}:{1}", ex.GetType().Name, ex);
                if (ex.InnerException != null)
                {
                    Logger.ErrorFormat("Exception has inner exception of type {0}:{1}", ex.InnerException.GetType().Name, ex.InnerException.Message);
                }
                throw;
            }

            // A channel that is not an ICommunicationObject cannot be opened, so it is reported as
            // ServerNotReachable without trying.
            if (!(this.service is ICommunicationObject communicationObject))
            {
                this.connectionState = ClientConnectionState.ServerNotReachable;
                return this.connectionState;
            }

            this.communicationState = communicationObject.State;
            Logger.DebugFormat("Server Address:{0} - Communication state = '{1}'", serverAddress, this.communicationState);

            try
            {
                Logger.DebugFormat("Server Address:{0} - Trying to connect to {1} ... ", serverAddress, this.serviceName);

                // The code treats a successful Open as the login; this is the only path that sets
                // Authenticated.
                communicationObject.Open();
                Logger.DebugFormat("Server Address:{0} - OK.", serverAddress);

                this.communicationState = communicationObject.State;
                Logger.DebugFormat("Server Address:{0} - Communication state = '{1}'", serverAddress, this.communicationState);

                this.connectionState = ClientConnectionState.Authenticated;
            }
            catch (EndpointNotFoundException ex)
            {
                // Nothing answered at the address. The inner exception, if any, only adds detail
                // to the warning.
                this.communicationState = communicationObject.State;
                Logger.DebugFormat("Server Address:{0} - Communication state = '{1}'", serverAddress, this.communicationState);

                if (ex.InnerException != null)
                {
                    Logger.WarnFormat("Server Address:{0} - EndpointNotFoundException: server not found, {1}", serverAddress, ex.InnerException.Message);
                }
                else
                {
                    Logger.WarnFormat("Server Address:{0} - EndpointNotFoundException: server not found", serverAddress);
                }

                this.connectionState = ClientConnectionState.ServerNotReachable;
            }
            catch (MessageSecurityException mse)
            {
                this.communicationState = communicationObject.State;
                Logger.DebugFormat("Server Address:{0} - Communication state = '{1}'", serverAddress, this.communicationState);

                if (mse.InnerException != null)
                {
                    // The need for a second user is read from the exact inner-exception message.
                    // The == comparison is ordinal and case-sensitive, so any other text, a
                    // lowercase variant included, counts as a wrong user name or password.
                    if (mse.InnerException.Message == "FourEyesAuthenticationRequired")
                    {
                        this.connectionState = ClientConnectionState.AdditionalUserRequired;
                    }
                    else if (mse.InnerException.Message == "FourEyesAuthenticationOptional")
                    {
                        this.connectionState = ClientConnectionState.AdditionalUserOptional;
                    }
                    else
                    {
                        Logger.WarnFormat("Server Address:{0} - MessageSecurityException: wrong user name or password, {1}", serverAddress, mse.InnerException.Message);
                        this.connectionState = ClientConnectionState.NotAuthenticated;
                    }
                }
                else
                {
                    Logger.WarnFormat("Server Address:{0} - MessageSecurityException: wrong user name or password", serverAddress);
                    this.connectionState = ClientConnectionState.NotAuthenticated;
                }
            }
            catch (SecurityNegotiationException se)
            {
                // A failed security negotiation is reported as ServerNotReachable, not as a
                // credential error.
                Logger.ErrorFormat("Server Address:{0} - SecurityNegotiationException: {1}", serverAddress, se);
                this.connectionState = ClientConnectionState.ServerNotReachable;
            }
            catch (CommunicationException ex)
            {
                // The three exceptions caught above derive from CommunicationException, so their
                // catch blocks must stay above this one; C# rejects a catch placed after a catch
                // for its base type.
                Logger.ErrorFormat("Server Address:{0} - CommunicationException: {1}", serverAddress, ex);
                this.connectionState = ClientConnectionState.ServerNotReachable;
            }
            catch (InvalidCredentialException ice)
            {
                // Any exception not caught here, such as System.TimeoutException from Open,
                // propagates and leaves connectionState at its previous value.
                Logger.ErrorFormat("Server Address:{0} - InvalidCredentialException: {1}", serverAddress, ice);
                this.connectionState = ClientConnectionState.ServerNotReachable;
            }

            return this.connectionState;
        }

        /// <summary>
        /// Acts only on an Authenticated client. Opened channels are closed, Faulted ones aborted
        /// and Closed ones just recorded, each ending as NotAuthenticated. In any other channel
        /// state, such as Opening, the state stays Authenticated, and any other client state is
        /// written back unchanged.
        /// </summary>
        public void Disconnect()
        {
            CheckAndThrowObjectDisposedException();

            var state = this.connectionState;
            var csState = CommunicationState.Faulted;
            if (this.connectionState == ClientConnectionState.Authenticated)
            {
                try
                {
                    if (!(this.service is ICommunicationObject communicationObject))
                    {
                        return;
                    }

                    csState = communicationObject.State;

                    if (csState == CommunicationState.Opened)
                    {
                        Logger.DebugFormat("Trying to close {0} ... ", this.serviceName);
                        communicationObject.Close();
                        csState = communicationObject.State;
                        this.communicationState = csState;
                        Logger.DebugFormat("OK.");
                        state = ClientConnectionState.NotAuthenticated;
                    }
                    else if (csState == CommunicationState.Faulted)
                    {
                        Logger.DebugFormat("Trying to abort {0} ... ", this.serviceName);
                        communicationObject.Abort();
                        csState = communicationObject.State;
                        this.communicationState = csState;
                        Logger.DebugFormat("OK.");
                        state = ClientConnectionState.NotAuthenticated;
                    }
                    else if (csState == CommunicationState.Closed)
                    {
                        Logger.DebugFormat("{0} already closed ... ", this.serviceName);
                        this.communicationState = csState;
                        state = ClientConnectionState.NotAuthenticated;
                    }
                    else
                    {
                        Logger.DebugFormat("Connection state {0} unequal opened, closed or faulted", csState);
                    }
                }
                catch (Exception ex)
                {
                    // If Close or Abort throws, the channel reference is dropped and the exception
                    // rethrown, and connectionState keeps its old value because the assignment
                    // below is skipped.
                    this.service = default;
                    Logger.ErrorFormat("Caught exception {0} while closing {1} (state: {2}):{3}", ex.GetType().Name, this.serviceName, csState, ex);
                    if (ex.InnerException != null)
                    {
                        Logger.ErrorFormat("Exception has inner exception is of type {0}:{1}", ex.InnerException.GetType().Name, ex.InnerException.Message);
                    }
                    throw;
                }
            }

            this.connectionState = state;
        }

        private TContract GetService(string serverName, Credentials credentials, AuthApplicationType authApplicationType)
        {
            var factory = this.channelFactory = CreateChannelFactory<TContract>(this.serviceName, serverName);
            ClientCredentialsHelper.SetClientCredentials(factory, authApplicationType, credentials);
            // As a workaround, it's not verified if the authentication certificate (from the server) issuer is a known Certificate Authority,
            // because the own "GARTEVO certificate" is used as issuer, and this is not published as "Trusted Root Certificate Authorities".
            // (GARTEVO certificate = own CA certificate, created for a server and distributed to all clients.)
            factory.Credentials.ServiceCertificate.Authentication.CertificateValidationMode = X509CertificateValidationMode.None;
            factory.Credentials.ServiceCertificate.Authentication.RevocationMode = X509RevocationMode.NoCheck;

            var endpointAddressBuilder = new UriBuilder(factory.Endpoint.Address.Uri) { Host = serverName };
            var endpointAddress = new EndpointAddress(
                endpointAddressBuilder.Uri,
                factory.Endpoint.Address.Identity,
                factory.Endpoint.Address.Headers);
            // Set before CreateChannel, because creating the first channel opens the factory, and
            // after that changes to its binding and credentials no longer take effect.
            factory.Endpoint.Binding = SetWcfIdentityVerifier(factory.Endpoint.Binding, new WcfIdentityVerifier());

            return factory.CreateChannel(endpointAddress);
        }

        /// <summary>
        /// Copies the binding into a CustomBinding so that its elements can be searched. The
        /// verifier is set only on an SslStreamSecurityBindingElement; without one, the copy is
        /// returned as it is.
        /// </summary>
        private Binding SetWcfIdentityVerifier(Binding binding, IdentityVerifier identityVerifier)
        {
            var localBinding = new CustomBinding(binding);
            var securityBindingElement = localBinding.Elements.Find<SslStreamSecurityBindingElement>();

            if (securityBindingElement != null)
            {
                securityBindingElement.IdentityVerifier = identityVerifier;
            }

            return localBinding;
        }

        /// <summary>
        /// CallerMemberName fills callerName with the calling member's name, e.g. Connect or
        /// Service, so the message names the rejected call.
        /// </summary>
        private void CheckAndThrowObjectDisposedException([CallerMemberName] string callerName = "")
        {
            if (this.isDisposed)
            {
                throw new ObjectDisposedException(GetType().Name, $"Service client for '{serviceName}' is disposed. Cannot execute call to '{callerName}'.");
            }
        }

        /// <summary>
        /// GetService calls this once per Connect with TChannel set to TContract. The returned
        /// endpoint address supplies the port, path and identity, while its host is overwritten.
        /// </summary>
        protected abstract ChannelFactory<TChannel> CreateChannelFactory<TChannel>(string serviceName, string serverName) where TChannel : TContract;
    }
}
