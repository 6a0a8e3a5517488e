/*
 * Generic search contract: a client calls StartSearch, then GetSearchResult, and may call
 * CancelSearch; neither of the latter takes an identifier, so the required session is what ties
 * them to the earlier start.
 */
using System.Diagnostics.CodeAnalysis;
using System.Net.Security;
using System.ServiceModel;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.AdditionalDataSearch
{
    [SuppressMessage("Microsoft.Reliability", "CA2002:DoNotLockOnObjectsWithWeakIdentity")]
    [ServiceContract(Namespace = "http://www.vendor.example/Vms/AdditionalDataSearchService/2013/11", SessionMode = SessionMode.Required, ProtectionLevel = ProtectionLevel.EncryptAndSign)]
    [DeliveryRequirements(RequireOrderedDelivery = true)]
    public interface IAdditionalDataSearch<in TSearchParameter, out TSearchResult>
    {
        /// <summary>
        /// Each of the three operations reports failures to clients as a typed SearchFault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SearchFault))]
        void StartSearch(TSearchParameter searchParameter);

        [OperationContract]
        [FaultContract(typeof(SearchFault))]
        void CancelSearch();

        [OperationContract]
        [FaultContract(typeof(SearchFault))]
        TSearchResult GetSearchResult();
    }
}
