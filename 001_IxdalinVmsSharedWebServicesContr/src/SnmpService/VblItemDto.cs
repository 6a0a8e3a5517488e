/*
 * The base VblItemDto holds VblType and Key, and four subclasses each add a typed Value: int,
 * string, TimeSpan or string.
 */
using System;
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.SnmpService
{
  /// <summary>
  /// Each KnownType entry lets DataContractSerializer accept that subclass wherever VblItemDto is
  /// declared. A further subclass needs its own entry here.
  /// </summary>
  [DataContract]
  [KnownType(typeof(VblInt32ItemDto))]
  [KnownType(typeof(VblOctetItemDto))]
  [KnownType(typeof(VblTimeSpanItemDto))]
  [KnownType(typeof(VblOidItemDto))]
  public class VblItemDto
  {
    [DataMember]
    public SyntaxType VblType { get; set; }

    [DataMember]
    public string Key { get; set; }
  }
    
  [DataContract]
  public class VblInt32ItemDto : VblItemDto
  {
    [DataMember]
    public int Value { get; set; }
  }

  [DataContract]
  public class VblOctetItemDto : VblItemDto
  {
    [DataMember]
    public string Value { get; set; }
  }

  [DataContract]
  public class VblTimeSpanItemDto : VblItemDto
  {
    [DataMember]
    public TimeSpan Value { get; set; }
  }

  [DataContract]
  public class VblOidItemDto : VblItemDto
  {
    [DataMember]
    public string Value { get; set; }
  }  
}
