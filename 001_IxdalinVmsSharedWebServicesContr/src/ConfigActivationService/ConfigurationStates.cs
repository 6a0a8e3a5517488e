/*
 * Configuration states held in a short rather than int; the serializer exchanges member names, so
 * the underlying type leaves the wire form unchanged, and values run 0 to 3.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.ConfigActivationService
{
    [SuppressMessage("Microsoft.Reliability", "CA2002:DoNotLockOnObjectsWithWeakIdentity")]
    [DataContract(Namespace = "http://www.vendor.example/Vms/ConfigActivationService/2013/11")]
    public enum ConfigurationStates : short
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        Configured = 1,
        [EnumMember]
        Unconfigured = 2,
        [EnumMember]
        Unreachable = 3
    }
}
