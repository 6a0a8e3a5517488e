/*
 * Flat serializable record of one SNMP message. It holds Id and RequestId, the PacketType, source
 * and destination endpoints as an IP string plus an int port, a numeric Status, Context, Index,
 * and Parameterlist, an ordered list of string pairs. Unlike a dictionary, the list keeps order
 * and allows duplicate keys. Parameterlist is null unless assigned.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.SnmpService
{
  [DataContract(Namespace = "http://www.dalrilin.com/Vms/SnmpService/2017/03")]
  public class SnmpAgentMessageDto
  {
    [DataMember]
    public int Id { get; set; }

    [DataMember]
    public int RequestId { get; set; }

    [DataMember]
    public PduPacketType PacketType { get; set; }

    [DataMember]
    public string SourceIp { get; set; }

    [DataMember]
    public int SourcePort { get; set; }

    [DataMember]
    public string DestinationIp { get; set; }

    [DataMember]
    public int DestinationPort { get; set; }
    
    [DataMember]
    public int Status { get; set; }

    [DataMember]
    public string Context { get; set; }

    [DataMember]
    public int Index { get; set; }

    [DataMember]
    public List<KeyValuePair<string, string>> Parameterlist { get; set; }
  }
}
