/*
 * Watchlist fault kinds; OtherError is 0, so an unset fault type reads as OtherError, not
 * InvalidArgument.
 */
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.LicensePlateWatchlist
{
    [DataContract(Namespace = "http://www.vendor-group.example/Vms/LicenseWatchlistService/2025/07")]
    public enum LicensePlateWatchlistFaultType
    {
        [EnumMember]
        OtherError = 0,

        [EnumMember]
        InvalidArgument = 1,
    }
}
