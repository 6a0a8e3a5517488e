/*
 * Discovery contract: FindFirst takes no input, while FindNext takes a DiscoveryOperationToken.
 * Both return DiscoveryResult, and neither declares a typed fault, so clients get no typed detail
 * on failure.
 */
using System.Net.Security;
using System.ServiceModel;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.FaceRecognition
{
    /// <summary>
    /// Service for discovering face recognition servers.
    /// </summary>
    [ServiceContract(Namespace = "http://www.vendor.example/Vms/TrsDiscoveryService/2018/11", SessionMode = SessionMode.Required, ProtectionLevel = ProtectionLevel.EncryptAndSign)]
    [DeliveryRequirements(RequireOrderedDelivery = true)]
    public interface ITrsDiscoveryService : IVersion
    {
        [OperationContract]
        DiscoveryResult FindFirst();

        [OperationContract]
        DiscoveryResult FindNext(DiscoveryOperationToken token);
    }
}
