/*
 * Describes one network adapter by MAC address, IPv4 address and name, all as strings whose format
 * is not checked here.
 */
using System.Runtime.Serialization;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.ServerInformation
{
    [DataContract(Namespace = "http://www.vms-vendor.example/Vms/ServerInformation/2013/11")]
    [MinimumVersion(1, 1)]
    public class NetworkAdapterInfo
    {
        [DataMember]
        public string MacAddress { get; set; }

        [DataMember]
        public string AddressIpV4 { get; set; }

        [DataMember]
        public string AdapterName { get; set; }
    }
}
