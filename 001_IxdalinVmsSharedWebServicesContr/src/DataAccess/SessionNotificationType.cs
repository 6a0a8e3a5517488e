/*
 * Lists the notifications a data access session can receive; besides None = 0, the only one is
 * LogoffRequested = 1.
 */
using System.Runtime.Serialization;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.DataAccess
{
    [DataContract(Namespace = "http://www.vendor.example/Vms/DataAccess/2013/11")]
    [MinimumVersion(2, 18)]
    public enum SessionNotificationType
    {
        [EnumMember]
        None = 0,

        [EnumMember]
        LogoffRequested = 1
    }
}
