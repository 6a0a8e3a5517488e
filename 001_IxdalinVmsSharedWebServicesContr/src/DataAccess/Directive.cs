/*
 * Lists directives, each with a stated value running 0 to 19 without gaps; Access at 0 is the
 * default of an unset field.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.DataAccess
{
    [SuppressMessage("Microsoft.Reliability", "CA2002:DoNotLockOnObjectsWithWeakIdentity")]
    [DataContract(Namespace = "http://www.vendor.example/Vms/DataAccess/2013/11")]
    public enum Directive
    {
        /// <summary>
        /// Video, audio, recording and camera items fill 1 to 11, area items 12 to 15, and door and
        /// point items 16 to 19.
        /// </summary>
        [EnumMember]Access = 0,
        [EnumMember]LiveVideo = 1,
        [EnumMember]LiveAudio = 2,
        [EnumMember]PlaybackVideo = 3,
        [EnumMember]PlaybackAudio = 4,
        [EnumMember]ManualRecording = 5,
        [EnumMember]MetaData = 6,
        [EnumMember]Export = 7,
        [EnumMember]PtzControl = 8,
        [EnumMember]SetPresets = 9,
        [EnumMember]AuxCommands = 10,
        [EnumMember]SetReferenceImage = 11,
        [EnumMember]ArmAreas = 12,
        [EnumMember]DisarmAreas = 13,
        [EnumMember]ForceArmAreas = 14,
        [EnumMember]SilenceBellsForAreas = 15,
        [EnumMember]UnlockDoors = 16,
        [EnumMember]SecureAndUnsecureDoors = 17,
        [EnumMember]CycleDoors=18,
        [EnumMember]BypassPoints=19
    }
}
