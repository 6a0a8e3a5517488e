/*
 * Fault detail for data erasure, made of a message and a DataErasureFaultKind.
 */
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.LogbookDataErasure
{
    [DataContract(Namespace = "http://www.vms-vendor.example/Vms/LogbookSearchService/2013/11")]
    public class DataErasureFault
    {
        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public DataErasureFaultKind FaultKind { get; set; }
    }
}
