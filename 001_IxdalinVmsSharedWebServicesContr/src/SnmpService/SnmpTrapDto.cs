/*
 * Record built from public fields rather than properties. DataMember on a field serializes it just
 * like a property, and the lowercase allDataEntries is used as-is for the member name.
 */
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.SnmpService
{
  [DataContract(Namespace = "http://www.dalrilin.com/Vms/SnmpService/2017/03")]
  public class SnmpTrapDto
  {

    [DataMember]
    public string SenderIp;

    [DataMember]
    public string SnmpV1Type;

    [DataMember]
    public SnmpVersionDto SnmpVersionDto;

    [DataMember]
    public SnmpTrapDataDto[] allDataEntries;
  }
}
