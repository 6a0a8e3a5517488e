using System;
using System.Net.Security;
using System.ServiceModel;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.AlarmService
{
    /// <summary>
    /// <b>1.0</b>: Initial Version
    /// <b>1.1</b>
    /// - Remove AlarmStateNotification as this should be a duplex service contract, but is not implemented to be one.
    /// - <see cref="GetAlarmDescriptorsNext"/> will throw an exception with an <see cref="AlarmFaultType.InvalidAlarmId"/> if an invalid Id was sent.
    /// - <see cref="GetAlarmDescriptors"/> will throw an exception with an <see cref="AlarmFaultType.InvalidAlarmId"/> if an invalid Id was sent.
    /// <b>1.2</b>
    /// - Add <see cref="ChangeAlarmStateAs"/>
    /// - Add <see cref="ChangeAlarmCommentAs"/>
    /// <b>1.3</b>
    /// - <see cref="GetAlarmDescriptorsNext"/> shall throw an exception with an <see cref="AlarmFaultType.BadToken"/> if the <see cref="AlarmDescriptorsOperationToken.ExpirationTimeUTC"/> is past.
    /// </summary>
    [ServiceContract(Namespace = "http://www.vendor.example/Vms/Alarm/2013/11", SessionMode = SessionMode.Required, ProtectionLevel = ProtectionLevel.EncryptAndSign)]
    [DeliveryRequirements(RequireOrderedDelivery = true)]
    public interface IAlarmService : IVersion
    {
        #region Public Methods

        /// <summary>
        /// Returns the current alarm states at subscription time; per the version notes this
        /// contract is not duplex.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(AlarmFault))]
        AlarmStateRecord[] Subscribe();

        [OperationContract]
        [FaultContract(typeof(AlarmFault))]
        void Unsubscribe();

        /// <summary>
        /// Requires a session, since the contract sets SessionMode.Required.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(AlarmFault))]
        AlarmStateRecord[] GetRecentAlarmStates();

        /// <summary>
        /// From version 1.1, an unknown key is reported as an AlarmFault with InvalidAlarmId.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(AlarmFault))]
        AlarmDescriptor[] GetAlarmDescriptors(
            int[] alarmDataKeys
            );

        /// <summary>
        /// Starts chunked paging; an unusable chunk size is reported with InvalidChunkSize.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(AlarmFault))]
        AlarmDescriptorsResult GetAlarmDescriptorsFirst(
            int chunkSize
            );

        /// <summary>
        /// From version 1.3, a token past its expiration time is rejected with BadToken.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(AlarmFault))]
        AlarmDescriptorsResult GetAlarmDescriptorsNext(
            AlarmDescriptorsOperationToken alarmDescriptorsOperationToken
            );

        [OperationContract]
        [FaultContract(typeof(AlarmFault))]
        string GetAlarmComment(
            Guid alarmId
            );

        [OperationContract]
        [FaultContract(typeof(AlarmFault))]
        void ChangeAlarmState(
            Guid alarmId,
            AlarmState alarmState
            );

        [OperationContract]
        [FaultContract(typeof(AlarmFault))]
        void ChangeAlarmComment(
            Guid alarmId,
            string alarmComment
            );

        /// <summary>
        /// Version 1.2; acts for the user in the given authorization context, and a bad argument is
        /// reported as InvalidArgumentFault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(AlarmFault))]
        [FaultContract(typeof(InvalidArgumentFault))]
        void ChangeAlarmStateAs(
            Guid alarmId,
            AlarmState alarmState,
            AuthorizationContext authContext
            );

        /// <summary>
        /// Version 1.2; same authorization handling as ChangeAlarmStateAs.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(AlarmFault))]
        [FaultContract(typeof(InvalidArgumentFault))]
        void ChangeAlarmCommentAs(
            Guid alarmId,
            string alarmComment,
            AuthorizationContext authContext
            );

        #endregion
    }
}
