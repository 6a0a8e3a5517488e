using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.DataAccess
{
    /// <summary>
    /// Members lack EnumMember, so they are not serialized under this data contract.
    /// </summary>
    [SuppressMessage("Microsoft.Reliability", "CA2002:DoNotLockOnObjectsWithWeakIdentity")]
    [DataContract(Namespace = "http://www.vendor.example/Vms/DataAccess/2013/11")]
    public enum CameraType
    {
        Vcs = 0,
        OnVif,
        Vsg,
        Dvr,
        DiBos,
        Allegiant
    }
}
