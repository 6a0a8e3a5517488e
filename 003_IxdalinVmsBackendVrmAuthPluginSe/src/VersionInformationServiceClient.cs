/*
 * Asks a server for its version over an unsecured NetTcp connection to port 5392, with a new
 * channel factory for each call. The channel is closed after a successful call and aborted after a
 * failure, which is reported as null. Once the try block is reached, the factory is closed or
 * aborted on both paths.
 */
using System;
using System.Globalization;
using System.ServiceModel;
using Ixdalin.Vms.Shared.WebServices.Contracts.VersionInformation;
using log4net;

namespace Ixdalin.Vms.Backend.VrmAuthPluginService.Service
{
    public class VersionInformationServiceClient : IVersionInformationServiceClient
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(VersionInformationServiceClient));

        private const string VersionInformationServiceUriTemplate = "net.tcp://{0}:{1}/GARTEVO/VersionInformationService";

        public Version GetServerVersion(string serverAddress)
        {
            // Built outside the try, so an address that makes an invalid URI throws to the caller
            // instead of returning null. The invariant culture keeps the port's digits independent
            // of the current culture.
            var endpointAddress = new Uri(string.Format(
                CultureInfo.InvariantCulture,
                VersionInformationServiceUriTemplate,
                serverAddress,
                Constants.VersionInformationServicePort));

            // Open and send each time out after 10 seconds, so an absent server fails without a
            // long wait.
            var channelFactory = new ChannelFactory<IVersionInformationService>(
                new NetTcpBinding
                {
                    Security = { Mode = SecurityMode.None },
                    OpenTimeout = Constants.VersionInformationServiceTimeout,
                    SendTimeout = Constants.VersionInformationServiceTimeout,
                    MaxReceivedMessageSize = 20000000L
                },
                new EndpointAddress(endpointAddress));

            // Declared outside the try so that the catch can abort a channel created before the
            // failure; it stays null if CreateChannel itself threw.
            IVersionInformationService channel = null;
            try
            {
                channel = channelFactory.CreateChannel();
                var serverVersion = channel.GetServerVersion();
                Logger.InfoFormat("Server Address:{0} - Determined server version '{1}'.", serverAddress, serverVersion);

                // CloseChannel falls back to Abort when Close throws, so a failure there cannot
                // turn a successful answer into null.
                CloseChannel(channel as ICommunicationObject);
                return serverVersion;
            }
            catch (Exception ex)
            {
                // Any exception, timeouts and refused connections included, is logged by message
                // only and turned into null.
                Logger.WarnFormat("Server Address:{0} - Could not determine server version via IVersionInformationService: {1}", serverAddress, ex.Message);
                (channel as ICommunicationObject)?.Abort();
                return null;
            }
            finally
            {
                CloseCommunicationObject(channelFactory);
            }
        }

        private static void CloseChannel(ICommunicationObject channel)
        {
            if (channel == null)
            {
                return;
            }

            try
            {
                channel.Close();
            }
            catch (Exception)
            {
                channel.Abort();
            }
        }

        /// <summary>
        /// A Faulted object cannot be closed, so it is aborted, and if Close throws for any other
        /// reason, Abort is the fallback.
        /// </summary>
        private static void CloseCommunicationObject(ICommunicationObject communicationObject)
        {
            if (communicationObject == null)
            {
                return;
            }

            try
            {
                if (communicationObject.State == CommunicationState.Faulted)
                {
                    communicationObject.Abort();
                }
                else
                {
                    communicationObject.Close();
                }
            }
            catch (Exception)
            {
                communicationObject.Abort();
            }
        }
    }
}
