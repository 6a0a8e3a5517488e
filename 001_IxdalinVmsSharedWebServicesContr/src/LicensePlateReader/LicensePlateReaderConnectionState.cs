/*
 * Reader connection states; the bare DataContract gives this enum the serializer's default
 * namespace, taken from its CLR namespace.
 */
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.LicensePlateReader
{
    [DataContract]
    public enum LicensePlateReaderConnectionState
    {
        [EnumMember]
        Disconnected = 0,

        [EnumMember]
        Connected = 1,

        [EnumMember]
        Unauthorized = 2,
    }
}
