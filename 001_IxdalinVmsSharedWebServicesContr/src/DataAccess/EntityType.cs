/*
 * Older entity kinds; the Obsolete attribute with false makes each use a compiler warning, not an
 * error, pointing callers to EntityTypeAll.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.DataAccess
{
    [SuppressMessage("Microsoft.Reliability", "CA2002:DoNotLockOnObjectsWithWeakIdentity")]
    [DataContract(Namespace = "http://www.vendor.example/Vms/DataAccess/2013/11")]
    [System.Obsolete("Use EntityTypeAll instead.", false)]
    public enum EntityType
    {
        #region Public Properties
      
        /// <summary>
        /// Counting from RemoteSite at 0, FoyerCardReader falls on 21 implicitly;
        /// IntrusionPanelArea is then set to 23, leaving 22 unused here, which EntityTypeAll gives
        /// to UserButton.
        /// </summary>
        [EnumMember]RemoteSite = 0,
        [EnumMember]Recorder,
        [EnumMember]Encoder,
        [EnumMember]Decoder,
        [EnumMember]Camera,
        [EnumMember]Relay,
        [EnumMember]Input,
        [EnumMember]CompoundEvent,
        [EnumMember]Folder,
        [EnumMember]MapFolder,
        [EnumMember]Monitor,
        [EnumMember]MonitorChannel,
        [EnumMember]MonitorGroup,
        [EnumMember]Sequence,
        [EnumMember]AllegiantMatrix,
        [EnumMember]Schedule,
        [EnumMember]EmailProvider,
        [EnumMember]SmsProvider,
        [EnumMember]AuthenticationGroup,
        [EnumMember]Storage,
        [EnumMember]LogicalDisk,
        [EnumMember]FoyerCardReader,
        [EnumMember]IntrusionPanelArea=23,
        [EnumMember]IntrusionPanelDevice = 24,
        [EnumMember]IntrusionPanelPoint = 25,
        /// <summary>
        /// IntrusionPanelDoor is 26 in both enums, so every name the two share also shares its
        /// number.
        /// </summary>
        [EnumMember]IntrusionPanelDoor = 26

        #endregion
    }
}
