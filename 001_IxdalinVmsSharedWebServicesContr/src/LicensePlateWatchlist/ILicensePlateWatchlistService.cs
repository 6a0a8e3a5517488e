/*
 * Contract for the licence plate watchlist. It lists plate groups, queries items in chunks, reads
 * one item, and adds, updates or removes items in batches. Unlike the other service contracts here
 * it sets no DeliveryRequirements, so its binding needn't give ordered delivery; it still requires
 * a session and encrypted, signed messages.
 */
using System;
using System.Net.Security;
using System.ServiceModel;
using System.Threading.Tasks;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.LicensePlateWatchlist
{
    /// <summary>
    /// Service for maintaining the licence plate watchlist.
    /// </summary>
    [ServiceContract(Namespace = "http://www.vendor-group.example/Vms/LicenseWatchlistService/2025/07", SessionMode = SessionMode.Required, ProtectionLevel = ProtectionLevel.EncryptAndSign)]
    public interface ILicensePlateWatchlistService : IVersion
    {
        [OperationContract]
        [FaultContract(typeof(LicensePlateWatchlistFault))]
        Task<LicensePlateGroup[]> GetAllLicensePlateGroupsAsync();

        [OperationContract]
        [FaultContract(typeof(LicensePlateWatchlistFault))]
        Task<LicensePlateWatchlistQueryResult> GetLicensePlateWatchlistItemsAsync(LicensePlateWatchlistQuery query);

        /// <summary>
        /// Takes the same query plus one watchlist item id.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(LicensePlateWatchlistFault))]
        Task<LicensePlateWatchlistQueryResult> GetLicensePlateWatchlistItemsAroundAsync(LicensePlateWatchlistQuery query, Guid watchlistItemId);

        /// <summary>
        /// Takes only a continuation token string; QueryResult has a member for a null or empty
        /// token.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(LicensePlateWatchlistFault))]
        Task<LicensePlateWatchlistQueryResult> GetNextLicensePlateWatchlistItemsAsync(string continuationToken);

        [OperationContract]
        [FaultContract(typeof(LicensePlateWatchlistFault))]
        Task<LicensePlateWatchlistItem> GetLicensePlateWatchlistItemAsync(Guid watchlistItemId);

        /// <summary>
        /// Batch calls return LicensePlateWatchlistRequestResult arrays; RequestResult covers
        /// success, not found, invalid data, duplicates and database errors.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(LicensePlateWatchlistFault))]
        Task<LicensePlateWatchlistRequestResult[]> AddLicensePlateWatchlistItemsAsync(LicensePlateWatchlistItem[] licensePlateDatas);

        [OperationContract]
        [FaultContract(typeof(LicensePlateWatchlistFault))]
        Task<LicensePlateWatchlistRequestResult[]> UpdateLicensePlateWatchlistItemsAsync(LicensePlateWatchlistItem[] licensePlateDatas);

        [OperationContract]
        [FaultContract(typeof(LicensePlateWatchlistFault))]
        Task<LicensePlateWatchlistRequestResult[]> RemoveLicensePlateWatchlistItemsAsync(Guid[] watchlistItemIds);
    }
}
