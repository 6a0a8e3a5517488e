/*
 * Reports a plate reader's connection state, device type, serial number and firmware version.
 */
using System.Runtime.Serialization;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.LicensePlateReader
{
    /// <summary>
    /// No Namespace is given, so the serializer uses its default one derived from the CLR
    /// namespace; the members are public fields, which serialize like properties.
    /// </summary>
    [DataContract]
    public class LicensePlateReaderData
    {
        [DataMember]
        public LicensePlateReaderConnectionState ConnectionState;

        [DataMember]
        public string DeviceType;

        [DataMember]
        [MinimumVersion(2, 0)]
        public string SerialNumber;

        [DataMember]
        public string FirmwareVersion;
    }
}
