/*
 * Unlike the other contracts here, sets no SessionMode or ProtectionLevel, so WCF defaults apply;
 * none of its operations declares a FaultContract.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.ServiceModel;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.ConfigActivationService
{
    [ServiceContract(Namespace = "http://www.vendor.example/Vms/ConfigActivationService/2013/11")]
    public interface IConfigActivationService : IVersion
    {
        #region Public Methods

        [OperationContract]
        ConfigSyncResult IsConfigSyncRequired(
            Guid configId);

        [OperationContract]
        IDictionary<IPEndPoint, DeviceRecord> RetrieveAllStates();

        /// <summary>
        /// Request and reply are both keyed by short, so the shared key type lets a caller pair
        /// each returned DeviceRecord with the endpoint it sent under that key.
        /// </summary>
        [OperationContract]
        IDictionary<short, DeviceRecord> RetrieveStates(
            IDictionary<short, IPEndPoint> endPoints);

        #endregion
    }
}
