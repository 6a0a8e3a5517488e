/*
 * No member has a stated value, so Open is 0, Closed 1 and Automatic 2, and an unset field of this
 * type reads Open.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.DataAccess
{
    [SuppressMessage("Microsoft.Reliability", "CA2002:DoNotLockOnObjectsWithWeakIdentity")]
    [DataContract(Namespace = "http://www.vendor.example/Vms/DataAccess/2013/11")]
    public enum ElectricDoorLockReleaseMode
    {
        [EnumMember]Open,
        [EnumMember]Closed,
        [EnumMember]Automatic
    }
}
