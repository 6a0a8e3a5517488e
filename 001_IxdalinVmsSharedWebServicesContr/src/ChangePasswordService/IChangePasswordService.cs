/*
 * Defines the password change contract. GetPossibleChangePasswordResults returns a
 * ChangePasswordResult and also passes back two parallel arrays, of result values and result
 * names, through out parameters. ValidateAndChangePasswordOfUser takes the application type, user
 * name and old and new passwords, and returns its outcome as a plain int rather than as
 * ChangePasswordResult.
 */
using System.Net.Security;
using System.ServiceModel;
using Ixdalin.Vms.Shared.WebServices.Contracts.AuthenticationService;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.ChangePasswordService
{
    [ServiceContract(Namespace = "http://www.vendor.example/Vms/ChangePasswordService/2018/03")]
    public interface IChangePasswordService : IVersion
    {
        [OperationContract]
        [MinimumVersion(1, 1)]
        ChangePasswordResult GetPossibleChangePasswordResults(out int[] resultValues, out string[] resultNames);

        [OperationContract]
        [MinimumVersion(1, 1)]
        int ValidateAndChangePasswordOfUser(AuthApplicationType authApplicationType, string userName, string oldPassword, string newPassword);
    }
}
