/*
 * Lists the categories an audit trail entry can belong to, numbered explicitly from None = 0 to
 * ConfigActivation = 10 so each name keeps a fixed value.
 */
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.AuditTrailService
{
    [DataContract(Namespace = "http://www.vendor.example/Vms/AuditTrailService/2022/03")]
    public enum AuditTrailServiceCategory
    {
        /// <summary>
        /// A field of this type that is never set holds 0 and so reads as None.
        /// </summary>
        [EnumMember]
        None = 0,

        [EnumMember]
        Devices = 1,

        [EnumMember]
        MapsAndStructure = 2,

        [EnumMember]
        Schedules = 3,

        [EnumMember]
        CamerasAndRecording = 4,

        [EnumMember]
        Events = 5,

        [EnumMember]
        Alarms = 6,

        [EnumMember]
        UserGroups = 7,

        [EnumMember]
        Menu = 8,

        [EnumMember]
        ConfigManager = 9,

        [EnumMember]
        ConfigActivation = 10
    }
}
