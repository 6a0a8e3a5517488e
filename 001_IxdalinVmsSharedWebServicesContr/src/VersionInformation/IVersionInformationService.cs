using System;
using System.ServiceModel;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.VersionInformation
{
    /// <summary>
    /// Served unsecured on port 5392, so that a client can learn the server's version before it
    /// signs in.
    /// </summary>
    [ServiceContract(Namespace = "http://www.vendor.example/Vms/VersionInformation/2013/11")]
    public interface IVersionInformationService : IVersion
    {
        [OperationContract]
        Version GetServerVersion();
    }
}
