using System;
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.VersionInformation
{
    /// <summary>
    /// One network service by name with the contract versions that it serves.
    /// </summary>
    [DataContract(Namespace = "http://www.vendor.example/Vms/VersionInformation/2013/11")]
    public class ServiceDescription
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public Version[] AvailableVersions { get; set; }
    }
}
