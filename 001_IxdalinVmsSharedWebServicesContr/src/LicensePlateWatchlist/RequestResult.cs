/*
 * Watchlist request outcomes: Success at 0, a plate not found, invalid plate data, a plate that
 * already exists, or a database error.
 */
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.LicensePlateWatchlist
{
    [DataContract(Namespace = "http://www.vendor-group.example/Vms/LicenseWatchlistService/2025/07")]
    public enum RequestResult
    {
        [EnumMember]
        Success = 0,

        [EnumMember]
        LicensePlateNotFound = 1,

        [EnumMember]
        InvalidLicensePlateData = 2,

        [EnumMember]
        LicensePlateAlreadyExists = 3,

        [EnumMember]
        DatabaseError = 4,
    }
}
