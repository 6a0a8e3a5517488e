/*
 * Contract for reading data from a licence plate reader at a network address with a user name,
 * password and timeout. The credentials travel inside the message, which the contract requires to
 * be encrypted and signed.
 */
using System;
using System.Net.Security;
using System.ServiceModel;
using System.Threading.Tasks;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.LicensePlateReader
{
    /// <summary>
    /// Service for reading data from licence plate reader devices.
    /// </summary>
    [ServiceContract(Namespace = "http://www.vendor.example/Vms/LicensePlateReaderService/2019/11", SessionMode = SessionMode.Required, ProtectionLevel = ProtectionLevel.EncryptAndSign)]
    [DeliveryRequirements(RequireOrderedDelivery = true)]
    public interface ILicensePlateReaderService : IVersion
    {
        /// <summary>
        /// Declares only InvalidArgumentFault, so no other typed fault reaches clients of this
        /// call.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        Task<LicensePlateReaderData> GetDeviceDataAsync(string networkAddress, string username, string password, TimeSpan operationTimeout);
    }
}
