/*
 * Closes the generic search contract with SearchParameter and SearchResult, so its three
 * operations join GetAdditionalDataInfo and the IVersion members in one service.
 */
using System.Diagnostics.CodeAnalysis;
using System.Net.Security;
using System.ServiceModel;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.AdditionalDataSearch
{
    #region Contract Service

    [SuppressMessage("Microsoft.Reliability", "CA2002:DoNotLockOnObjectsWithWeakIdentity")]
    [ServiceContract(Namespace = "http://www.vendor.example/Vms/AdditionalDataSearchService/2013/11", SessionMode = SessionMode.Required, ProtectionLevel = ProtectionLevel.EncryptAndSign)]
    [DeliveryRequirements(RequireOrderedDelivery = true)]
    public interface IAdditionalDataSearchService : IAdditionalDataSearch<SearchParameter, SearchResult>, IVersion
    {
        #region Public Methods

        /// <summary>
        /// Declares no FaultContract, so a failure here reaches the client as an untyped fault,
        /// unlike the inherited search calls.
        /// </summary>
        [OperationContract]
        AttributeDescriptor[] GetAdditionalDataInfo(
            string cultureName
            );
 
        #endregion
    }
    #endregion
}
