using System.Net.Security;
using System.ServiceModel;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.DataAccess
{
    [ServiceContract(Namespace = "http://www.vendor.example/Vms/DataAccess/2013/11", SessionMode = SessionMode.Required, ProtectionLevel = ProtectionLevel.EncryptAndSign)]
    [DeliveryRequirements(RequireOrderedDelivery = true)]
    public interface IDataAccessService : IVersion
    {
        /// <summary>
        /// The complete configuration, as the signed-in user's authentication group sees it.
        /// </summary>
        [OperationContract]
        Configuration GetConfiguration();
    }
}
