/*
 * Login methods numbered implicitly: None 0, PlainText 1, SmtpAfterPop 2, Ntlm 3; None is what an
 * unset field of this type holds.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.DataAccess
{
    [SuppressMessage("Microsoft.Reliability", "CA2002:DoNotLockOnObjectsWithWeakIdentity")]
    [DataContract(Namespace = "http://www.vendor.example/Vms/DataAccess/2013/11")]
    public enum AuthenticationKind
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        PlainText,
        [EnumMember]
        SmtpAfterPop,
        [EnumMember]
        Ntlm
    }
}
