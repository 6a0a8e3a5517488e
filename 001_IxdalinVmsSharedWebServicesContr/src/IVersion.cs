using System;
using System.ServiceModel;

namespace Ixdalin.Vms.Shared.WebServices.Contracts
{
    /// <summary>
    /// Base of every service contract: each service tells the contract version it implements.
    /// </summary>
    [ServiceContract(Namespace = "http://www.vendor.example/Vms/2013/11")]
    public interface IVersion
    {
        [OperationContract]
        Version GetVersion();
    }
}
