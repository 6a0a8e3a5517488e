using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.DeviceControl
{
    /// <summary>Specifies possible arming types</summary>
    [DataContract(Namespace = "http://www.videosystems.example/Vms/DeviceControl/2013/11")]
    public enum TypeOfArming
    {
        /// <summary>Standard arming.</summary>
        [EnumMember]
        Arm,
        /// <summary>Disarming.</summary>
        [EnumMember]
        Disarm,
        /// <summary>Forced arming.</summary>
        [EnumMember]
        ForceArm
    }
}
