/*
 * Contracts for exchanging a switching system's configuration: a result with an int code and
 * arrays of camera and monitor entries, a file given as a name plus bytes, and the entry shape
 * with physical and logical numbers, a name and a controllable flag. AllegiantConfigData holds two
 * arrays of ConfigItemData, so cameras and monitors share one entry type.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.SharedResourcesBroker
{
     [DataContract(Namespace = "http://www.vms-vendor.example/Vms/AllegiantControlService/2013/11")]
    public class AllegiantConfigData
    {
        /// <summary>
        /// Kept as an int so the contract carries no enum type; the Description attribute only
        /// documents the cast and has no effect on serialization.
        /// </summary>
        [DataMember]
        [Description("May be casted to SharedResourcesBroker.ReadConfigurationResultCode")]
        public int ResultCode { get; set; }

        [DataMember]
        public ConfigItemData[] CamerasConfigurations { get; set; }

        [DataMember]
        public ConfigItemData[] MonitorsConfigurations { get; set; }
    }

    [DataContract(Namespace = "http://www.vms-vendor.example/Vms/AllegiantControlService/2013/11")]
    public class AllegiantConfigFile
    {
        [DataMember]
        public string FileName { get; set; }

        /// <summary>
        /// Raw file bytes, written as base64; may be null.
        /// </summary>
        [DataMember]
        public byte[] FileContent { get; set; }
    }

    [DataContract(Namespace = "http://www.vms-vendor.example/Vms/AllegiantControlService/2013/11")]
    public class ConfigItemData
    {
        [DataMember]
        public int PhysicalNr { get; set; }

        [DataMember]
        public int LogicalNr { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public bool IsControllable { get; set; }
    }
}
