/*
 * Chooses between an entity filter and an input filter, numbered 0 and 1; the enum is tagged
 * MinimumVersion 2.8.
 */
using System.Runtime.Serialization;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.DataAccess
{
    [DataContract(Namespace = "http://www.vendor.example/Vms/DataAccess/2013/11")]
    [MinimumVersion(2, 8)]
    public enum FilterType
    {
        [EnumMember]
        EntityFilter = 0,

        [EnumMember]
        InputFilter = 1
    }
}
