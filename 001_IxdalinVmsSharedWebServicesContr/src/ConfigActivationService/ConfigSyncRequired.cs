/*
 * Levels a config sync can need, numbered implicitly None 0, Optional 1, Mandatory 2, Pending 3;
 * the serializer writes names, not these numbers.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.ConfigActivationService
{
    [SuppressMessage("Microsoft.Reliability", "CA2002:DoNotLockOnObjectsWithWeakIdentity")]
    [DataContract(Namespace = "http://www.vendor.example/Vms/ConfigActivationService/2013/11")]
    public enum ConfigSyncRequired
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        Optional,
        [EnumMember]
        Mandatory,
        [EnumMember]
        Pending
    }
}
