/*
 * Returns access tokens as strings, either for one management server given by Guid or for a set of
 * audiences passed as plain ints.
 */
using System.ServiceModel;
using System.Threading.Tasks;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.AuthenticationTokenService
{
    [ServiceContract(Namespace = "http://www.vendor.example/Vms/AuthenticationTokenService/2021/09")]
    public interface IAuthenticationTokenService : IVersion
    {
        [OperationContract]
        Task<string> GetAccessTokenForManagementServerAsync(System.Guid managementServerId);

        /// <summary>
        /// This is the only operation in the contract that declares a fault, InvalidArgumentFault.
        /// </summary>
        [OperationContract]
        [MinimumVersion(1, 1)]
        [FaultContract(typeof(InvalidArgumentFault))]
        Task<string> GetAccessTokenAsync(int[] audienceTypes);
    }
}
