/*
 * Data contract with no members, so an instance serializes to an empty element.
 */
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.Shared
{
  [DataContract(Namespace = "http://www.dalrilin.com/Vms/Shared/2013/11")]
  public class EntityAccessFault
  {    
  }
}
