/*
 * Camera actions with stated values 0 to 10; None at 0 is the default of an unset field, the pan,
 * tilt, focus and zoom pairs sit at 1 to 8, and MoveToPreposition 9 and ExecuteAuxCmd 10 come
 * last.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.DataAccess
{
    [SuppressMessage("Microsoft.Reliability", "CA2002:DoNotLockOnObjectsWithWeakIdentity")]
    [DataContract(Namespace = "http://www.vendor.example/Vms/DataAccess/2013/11")]
    public enum CameraAction
    {
        [EnumMember] None = 0,
        [EnumMember] TiltUp = 1,
        [EnumMember] TiltDown = 2,
        [EnumMember] PanRight = 3,
        [EnumMember] PanLeft = 4,
        [EnumMember] FocusNear = 5,
        [EnumMember] FocusFar = 6,
        [EnumMember] ZoomIn = 7,
        [EnumMember] ZoomOut = 8,
        [EnumMember] MoveToPreposition = 9,
        [EnumMember] ExecuteAuxCmd = 10
    }
}
