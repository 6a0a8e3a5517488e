/*
 * Credentials that carry a token string as their only added member.
 */
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.Shared
{
    [DataContract(Namespace = "http://www.vms-vendor.example/Vms/Shared/2013/11")]
    public class TokenCredentials : Credentials
    {
        [DataMember]
        public string Token { get; set; }

        /// <summary>
        /// Prints only the token's hash code, never the token itself; a null token leaves nothing
        /// after the = sign. String.GetHashCode may differ between processes, so hashes from two
        /// runs need not match.
        /// </summary>
        public override string ToString()
        {
            return $"TokenCredentials hash(Token)={Token?.GetHashCode()}";
        }
    }
}
