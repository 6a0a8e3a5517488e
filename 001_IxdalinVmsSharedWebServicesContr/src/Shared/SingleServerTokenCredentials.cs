/*
 * Credentials subclass holding one Token string. ToString prints only the token's hash code, or
 * nothing where the number would be when Token is null.
 */
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.Shared
{
  [DataContract(Namespace = "http://www.dalrilin.com/Vms/Shared/2013/11")]
  public class SingleServerTokenCredentials : Credentials
  {
    [DataMember]
    public string Token { get; set; }

    public override string ToString()
    {
      return string.Format("SingleServerTokenCredentials hash(Token)={0}", this.Token?.GetHashCode());
    }
  }
}
