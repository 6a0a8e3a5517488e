/*
 * Gives the kind of property an AuditTrailWriteChange records; CmLib = 0 is what an unset field
 * holds.
 */
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.AuditTrailService
{
    [DataContract(Namespace = "http://www.vendor.example/Vms/AuditTrailService/2022/03")]
    public enum PropertyType
    {
        [EnumMember]
        CmLib = 0,

        [EnumMember]
        FirmwareVersion = 1
    }
}
