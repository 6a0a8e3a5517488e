/*
 * Result shapes of a discovery service: the subsystems found, each a URI string with a master
 * flag, plus an operation token holding one int and a flag telling whether the operation has
 * finished.
 */
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.FaceRecognition
{
    [DataContract(Namespace = "http://www.vms-vendor.example/Vms/TrsDiscoveryService/2018/11")]
    public class DiscoveryResult
    {
        [DataMember]
        public TrsSubsystem[] Subsystems { get; set; }

        [DataMember]
        public DiscoveryOperationToken OperationToken { get; set; }

        [DataMember]
        public bool IsOperationFinished { get; set; }
    }

    [DataContract(Namespace = "http://www.vms-vendor.example/Vms/TrsDiscoveryService/2018/11")]
    public class TrsSubsystem
    {
        [DataMember]
        public string SubsystemUri { get; set; }

        /// <summary>
        /// Nothing in these contracts limits how many subsystems in one result set IsMaster.
        /// </summary>
        [DataMember]
        public bool IsMaster { get; set; }
    }

    [DataContract(Namespace = "http://www.vms-vendor.example/Vms/TrsDiscoveryService/2018/11")]
    public class DiscoveryOperationToken
    {
        [DataMember]
        public int Next { get; set; }
    }
}
