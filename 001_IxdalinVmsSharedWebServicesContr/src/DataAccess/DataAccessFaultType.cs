/*
 * Data access fault kinds, counted implicitly: NotAuthenticated 0, BadToken 1, BadEntityType 2,
 * InvalidChunkSize 3, OtherError 4; an unset field reads NotAuthenticated.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.DataAccess
{
    [SuppressMessage("Microsoft.Reliability", "CA2002:DoNotLockOnObjectsWithWeakIdentity")]
    [DataContract(Namespace = "http://www.vendor.example/Vms/DataAccess/2013/11")]
    public enum DataAccessFaultType
    {
        [EnumMember]NotAuthenticated = 0,
        [EnumMember]BadToken,
        [EnumMember]BadEntityType,
        [EnumMember]InvalidChunkSize,
        [EnumMember]OtherError
    }
}
