/*
 * A single Oid and Value pair, both held as strings, so the value's original type is not carried.
 */
using System.Runtime.Serialization;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.SnmpService
{
  [DataContract(Namespace = "http://www.dalrilin.com/Vms/SnmpService/2017/03")]
  public class SnmpTrapDataDto
  {
    [DataMember]
    public string Oid { get; set; }

    [DataMember]
    public string Value { get; set; }
  }
}
