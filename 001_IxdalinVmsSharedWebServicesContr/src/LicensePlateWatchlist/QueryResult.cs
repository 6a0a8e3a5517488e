/*
 * Watchlist query outcomes: Success at 0, a chunk size of zero or less, a null or empty
 * continuation token, or no items found.
 */
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.LicensePlateWatchlist
{
    [DataContract(Namespace = "http://www.vendor-group.example/Vms/LicenseWatchlistService/2025/07")]
    public enum QueryResult
    {
        [EnumMember]
        Success = 0,

        [EnumMember]
        ChunkSizeLowerOrEqualZero = 1,

        [EnumMember]
        ContinuationTokenNullOrEmpty = 2,

        [EnumMember]
        NoItemsFound = 3,
    }
}
