/*
 * Pairs a device Guid with its display name; it uses a different contract namespace from the other
 * alarm types here and is tagged MinimumVersion 2.3.
 */
using System;
using System.Runtime.Serialization;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.AlarmService
{
    [DataContract(Namespace = "http://www.vendor.example/Vms/Alarm/2020/03")]
    [MinimumVersion(2, 3)]
    public class DeviceDescriptor
    {
        [DataMember]
        public Guid DeviceId { get; set; }

        [DataMember]
        public string DeviceName { get; set; }
    }
}
