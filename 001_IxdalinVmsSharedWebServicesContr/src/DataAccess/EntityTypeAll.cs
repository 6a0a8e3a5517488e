/*
 * Replacement named by the obsolete EntityType, tagged MinimumVersion(1,1) as a whole; every
 * member has a stated value, and each name also found in EntityType carries the same number.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.DataAccess
{
    [SuppressMessage("Microsoft.Reliability", "CA2002:DoNotLockOnObjectsWithWeakIdentity")]
    [DataContract(Namespace = "http://www.vendor.example/Vms/DataAccess/2013/11")]
    [MinimumVersion(1,1)]
    public enum EntityTypeAll
    {
        #region Public Properties

        [EnumMember]RemoteSite = 0,
        [EnumMember]Recorder = 1,
        [EnumMember]Encoder = 2,
        [EnumMember]Decoder = 3,
        [EnumMember]Camera = 4,
        [EnumMember]Relay = 5,
        [EnumMember]Input = 6,
        [EnumMember]CompoundEvent = 7,
        [EnumMember]Folder = 8,
        [EnumMember]MapFolder = 9,
        [EnumMember]Monitor = 10,
        [EnumMember]MonitorChannel = 11,
        [EnumMember]MonitorGroup = 12,
        [EnumMember]Sequence = 13,
        [EnumMember]AllegiantMatrix = 14,
        [EnumMember]Schedule = 15,
        [EnumMember]EmailProvider = 16,
        [EnumMember]SmsProvider = 17,
        [EnumMember]AuthenticationGroup = 18,
        [EnumMember]Storage = 19,
        [EnumMember]LogicalDisk = 20,
        [EnumMember]FoyerCardReader = 21,
        /// <summary>
        /// UserButton takes 22, the one number EntityType skips, and alone among the members
        /// repeats the MinimumVersion(1, 1) tag.
        /// </summary>
        [EnumMember,MinimumVersion(1, 1)]UserButton = 22,
        [EnumMember]IntrusionPanelArea = 23,
        [EnumMember]IntrusionPanelDevice = 24,
        [EnumMember]IntrusionPanelPoint = 25,
        /// <summary>
        /// As with every member, the serializer exchanges the name, so a rename changes the wire
        /// form even though the number stays.
        /// </summary>
        [EnumMember]IntrusionPanelDoor = 26

        #endregion
    }
}
