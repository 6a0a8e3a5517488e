/*
 * Defines the WCF contract for driving decoder monitors. It covers reading and setting monitor
 * state, on-screen text, volume and layout; putting cameras on monitor channels; loading and
 * stepping sequences; sending alarm commands; and following monitor group status. Every target is
 * named by a Guid for a monitor, channel, camera, sequence or monitor group. Loading a sequence
 * returns a Guid, and the command, query and unload operations take a Guid named loadedSequenceId.
 * The contract demands a sessionful binding with encrypted, signed messages and ordered delivery,
 * and WCF won't open an endpoint whose binding can't give these.
 */
using System;
using System.Collections.Generic;
using System.Net.Security;
using System.ServiceModel;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.DecoderManagement
{
    /// <summary>
    /// Service for controlling decoders, monitors and sequences.
    /// </summary>
    [ServiceContract(Namespace = "http://www.vendor.example/Vms/DecoderManagement/2013/11", SessionMode = SessionMode.Required, ProtectionLevel = ProtectionLevel.EncryptAndSign)]
    [DeliveryRequirements(RequireOrderedDelivery = true)]
    public interface IDecoderManagementService : IVersion
    {
        /// <summary>
        /// Declares three typed faults, and a client can only catch FaultException with these
        /// detail types for this call, so a new kind of fault needs its own FaultContract line.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(EntityAccessFault))]
        [FaultContract(typeof(DecoderManagementFault))]
        MonitorState GetMonitorState(Guid monitorId);

        /// <summary>
        /// The contract sets no length or content limit on the text.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(EntityAccessFault))]
        [FaultContract(typeof(DecoderManagementFault))]
        void SetMonitorOsdText(Guid monitorId, string text);

        /// <summary>
        /// This call and SetMonitorLayout also declare InvalidArgumentFault, the typed fault
        /// available for rejecting their int argument.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(EntityAccessFault))]
        [FaultContract(typeof(DecoderManagementFault))]
        void SetMonitorVolume(Guid monitorId, int volume);

        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(EntityAccessFault))]
        [FaultContract(typeof(DecoderManagementFault))]
        void SetMonitorLayout(Guid monitorId, int layoutId);

        /// <summary>
        /// Marked MinimumVersion(1, 1), as GetSelectedDisplayLayout is; layouts come back as
        /// DecoderDisplayLayout values, while SetMonitorLayout takes a plain int id.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(EntityAccessFault))]
        [FaultContract(typeof(DecoderManagementFault))]
        [MinimumVersion(1, 1)]
        IEnumerable<DecoderDisplayLayout> GetSupportedDisplayLayouts(Guid monitorId);

        [OperationContract]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(EntityAccessFault))]
        [FaultContract(typeof(DecoderManagementFault))]
        [MinimumVersion(1, 1)]
        DecoderDisplayLayout GetSelectedDisplayLayout(Guid monitorId);

        [OperationContract]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(EntityAccessFault))]
        [FaultContract(typeof(DecoderManagementFault))]
        void DisconnectAllCameras(Guid monitorId);

        /// <summary>
        /// Takes a camera id and a monitor channel id, not a monitor id; the call below adds a
        /// DisplayCameraOptions argument and is marked MinimumVersion(1, 3).
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(EntityAccessFault))]
        [FaultContract(typeof(DecoderManagementFault))]
        void DisplayCameraOnMonitorChannel(Guid cameraId, Guid monitorChannelId);

        [OperationContract]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(EntityAccessFault))]
        [FaultContract(typeof(DecoderManagementFault))]
        [MinimumVersion(1, 3)]
        void DisplayCameraOnMonitorChannelWithOptions(Guid cameraId, Guid monitorChannelId, DisplayCameraOptions options);

        /// <summary>
        /// Names the camera with a MonitorGroupCamera data contract instead of a bare camera Guid.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(EntityAccessFault))]
        [FaultContract(typeof(DecoderManagementFault))]
        void DisplayMonitorGroupCameraOnMonitorChannel(MonitorGroupCamera camera, Guid monitorChannelId);

        /// <summary>
        /// Returns the camera as a bare Guid; the contract has no separate result type for a
        /// channel that shows no camera.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(EntityAccessFault))]
        [FaultContract(typeof(DecoderManagementFault))]
        Guid GetCameraDisplayedOnMonitorChannel(Guid monitorChannelId);

        [OperationContract]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(EntityAccessFault))]
        [FaultContract(typeof(DecoderManagementFault))]
        bool IsCameraDisplayableOnMonitorChannel(Guid cameraId, Guid monitorChannelId);

        /// <summary>
        /// The returned Guid has the same type as the loadedSequenceId taken by
        /// ExecuteCommandOnLoadedSequence, GetLoadedSequences and UnloadSequence.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(EntityAccessFault))]
        [FaultContract(typeof(DecoderManagementFault))]
        Guid LoadSequenceOnMonitor(Guid sequenceId, Guid monitorId);

        /// <summary>
        /// Array form aimed at channels instead of a whole monitor; unlike LoadSequenceOnMonitor it
        /// declares InvalidArgumentFault for a rejected id array.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(EntityAccessFault))]
        [FaultContract(typeof(DecoderManagementFault))]
        Guid LoadSequenceOnMonitorChannels(Guid sequenceId, Guid[] monitorChannelIds);

        /// <summary>
        /// Builds a sequence from a display name, camera ids, channel ids and a dwell time, instead
        /// of naming a stored sequence by id.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(EntityAccessFault))]
        [FaultContract(typeof(DecoderManagementFault))]
        Guid LoadAutomatedSequenceOnMonitorChannels(string displayName, Guid[] cameraIds, Guid[] monitorChannelsId, int userDwellTime);

        /// <summary>
        /// Both id arrays are inputs, and one LoadedSequenceInfo array comes back.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(EntityAccessFault))]
        [FaultContract(typeof(DecoderManagementFault))]
        LoadedSequenceInfo[] GetLoadedSequences(Guid[] loadedSequenceIds, Guid[] monitorIds);

        /// <summary>
        /// The command is one of the five SequenceCommand values: pause, play forward or backward,
        /// step forward or backward.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(EntityAccessFault))]
        [FaultContract(typeof(DecoderManagementFault))]
        void ExecuteCommandOnLoadedSequence(Guid loadedSequenceId, SequenceCommand command);

        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(EntityAccessFault))]
        [FaultContract(typeof(DecoderManagementFault))]
        void UnloadSequence(Guid loadedSequenceId);

        /// <summary>
        /// This call and ResetToDefaultSettings take a monitor group id and declare no
        /// EntityAccessFault, unlike the monitor and channel calls.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(DecoderManagementFault))]
        void ProcessAlarmCommand(Guid monitorGroupId, AlarmListCommand command);

        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(DecoderManagementFault))]
        void ResetToDefaultSettings(Guid monitorGroupId);

        /// <summary>
        /// Returns MonitorGroupStatus values, the same type GetChanges returns.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(EntityAccessFault))]
        [FaultContract(typeof(DecoderManagementFault))]
        MonitorGroupStatus[] Subscribe(Guid[] monitorGroupIds);

        /// <summary>
        /// Declares no AuthorizationFault, unlike Subscribe.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        [FaultContract(typeof(EntityAccessFault))]
        [FaultContract(typeof(DecoderManagementFault))]
        void Unsubscribe(Guid[] monitorGroupIds);

        /// <summary>
        /// Takes no ids and declares only DecoderManagementFault, so a caller can't pick groups per
        /// call; only Subscribe and Unsubscribe name monitor groups.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DecoderManagementFault))]
        MonitorGroupStatus[] GetChanges();
    }
}
