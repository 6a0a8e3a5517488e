/*
 * A chunk of repository data, given as an array of byte arrays, with a last-portion flag, a
 * transaction version and a bool array.
 */
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.Repository
{
    [DataContract(Namespace = "http://www.vms-vendor.example/Vms/Repository/2019/7")]
    public class RepositoryPortion
    {
        /// <summary>
        /// Jagged array, so each inner byte[] is written as its own base64 element.
        /// </summary>
        [DataMember]
        public byte[][] Portion { get; set; }

        [DataMember]
        public bool LastPortion { get; set; }

        [DataMember]
        public int TransactionVersion { get; set; }

        [DataMember]
        public bool[] Prefetched { get; set; }
    }
}
