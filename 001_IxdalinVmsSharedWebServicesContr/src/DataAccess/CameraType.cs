/*
 * Camera kinds numbered implicitly from Vcs at 0, so OnVif is 1 and Allegiant, the last, is 5; an
 * unset field of this type is Vcs.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.DataAccess
{
    [SuppressMessage("Microsoft.Reliability", "CA2002:DoNotLockOnObjectsWithWeakIdentity")]
    [DataContract(Namespace = "http://www.vendor.example/Vms/DataAccess/2013/11")]
    public enum CameraType
    {
        [EnumMember]
        Vcs = 0,
        [EnumMember]
        OnVif,
        [EnumMember]
        Vsg,
        [EnumMember]
        Dvr,
        [EnumMember]
        DiBos,
        [EnumMember]
        Allegiant
    }
}
