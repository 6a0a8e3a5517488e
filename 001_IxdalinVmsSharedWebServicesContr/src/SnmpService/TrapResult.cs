/*
 * Batch of SnmpTrapDto entries plus a HasMore flag, with the same shape as RequestMessageResult.
 * Traps stays null unless assigned.
 */
using System.Runtime.Serialization;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.SnmpService
{
  [DataContract(Namespace = "http://www.dalrilin.com/Vms/SnmpService/2017/03")]
  public class TrapResult
  {
    [DataMember]
    public SnmpTrapDto[] Traps { get; set; }

    [DataMember]
    public bool HasMore { get; set; }
  }
}
