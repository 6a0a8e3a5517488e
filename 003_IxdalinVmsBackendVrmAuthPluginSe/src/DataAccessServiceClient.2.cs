using System;
using Ixdalin.Vms.Shared.WebServices.Contracts.AuthenticationService;
using Ixdalin.Vms.Shared.WebServices.Contracts.DataAccess;
using Ixdalin.Vms.Shared.WebServices.Contracts.Exceptions;
using System.Net.Security;
using System.ServiceModel;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;

namespace Ixdalin.Vms.Backend.VrmAuthPluginService.Service;


/// <summary>
/// Connects to the DataAccessService on the MAC and has functionality to get the complete configuration.
/// </summary>
public class DataAccessServiceClient : BaseServiceClient<IDataAccessService>
{
    private const string GartevoServerUri = @"net.tcp://localhost:5392/GARTEVO/{0}";
    private const string ServiceName = "DataAccessService";

    public DataAccessServiceClient(AuthApplicationType authApplicationType) :
        base(ServiceName, authApplicationType)
    {
    }

    protected override ChannelFactory<TChannel> CreateChannelFactory<TChannel>(string servicename, string serverName)
    {

        var endpointAddress = new EndpointAddress(new Uri(string.Format(GartevoServerUri, servicename)), EndpointIdentity.CreateDnsIdentity(serverName));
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
                // set max receive message size to 20M.
                MaxReceivedMessageSize = 20000000
            }, endpointAddress);
    }
}
