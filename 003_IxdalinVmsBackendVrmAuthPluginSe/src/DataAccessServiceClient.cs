/*
 * Supplies BaseServiceClient with the DataAccessService channel factory: a NetTcp endpoint on a
 * port chosen by the caller, with transport security plus user-name message credentials.
 * BaseServiceClient then swaps the localhost host for the real server address.
 */
using System;
using System.Net.Security;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Ixdalin.Vms.Shared.WebServices.Contracts;
using Ixdalin.Vms.Shared.WebServices.Contracts.AuthenticationService;
using Ixdalin.Vms.Shared.WebServices.Contracts.DataAccess;

namespace Ixdalin.Vms.Backend.VrmAuthPluginService.Service
{
    /// <summary>
    /// Connects to the DataAccessService on the MAC and has functionality to get the complete configuration.
    /// </summary>
    public class DataAccessServiceClient : BaseServiceClient<IDataAccessService>
    {
        /// <summary>
        /// {0} takes the port and {1} the service name; GetService later replaces the localhost
        /// host with the server address.
        /// </summary>
        private const string GartevoServerUri = "net.tcp://localhost:{0}/GARTEVO/{1}";
        private const string ServiceName = "DataAccessService";
        private readonly int port;

        public DataAccessServiceClient(AuthApplicationType authApplicationType, int port)
            : base(ServiceName, authApplicationType)
        {
            this.port = port;
        }

        protected override ChannelFactory<TChannel> CreateChannelFactory<TChannel>(string serviceName, string serverName)
        {
            // The expected server identity is a DNS identity equal to the server name that
            // GetService passes in.
            var endpointAddress = new EndpointAddress(
                new Uri(string.Format(GartevoServerUri, this.port, serviceName)),
                EndpointIdentity.CreateDnsIdentity(serverName));

            // MaxReceivedMessageSize raises the WCF default of 65,536 bytes to 20,000,000, so
            // large responses are not rejected.
            return new ChannelFactory<TChannel>(
                new NetTcpBinding
                {
                    Security =
                {
                    Mode = SecurityMode.TransportWithMessageCredential,
                    Message =
                    {
                        ClientCredentialType = MessageCredentialType.UserName
                    },
                    Transport =
                    {
                        ClientCredentialType = TcpClientCredentialType.None,
                        ProtectionLevel = ProtectionLevel.EncryptAndSign
                    }
                },
                    MaxReceivedMessageSize = 20000000L
                },
                endpointAddress);
        }
    }
}
