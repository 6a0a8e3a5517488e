using System;
using System.Net.Security;
using System.ServiceModel;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.ActivationService
{
    /// <summary>
    /// A session and ordered delivery are required, so calls on one channel are processed in the
    /// order they were sent.
    /// </summary>
    [ServiceContract(
        Namespace = "http://www.vendor.example/Vms/ActivationService/2019/12",
        SessionMode = SessionMode.Required,
        ProtectionLevel = ProtectionLevel.EncryptAndSign)]
    [DeliveryRequirements(RequireOrderedDelivery = true)]
    public interface IActivationService : IVersion
    {
        /// <summary>
        /// Activate configuration immediately.
        /// </summary>
        /// <param name="label">Label to describe activation.</param>
        /// <param name="forceActivation">Indicates if activation shall be forced even if some clients are disconnected.</param>
        /// <param name="generateNewServerId">Indicates if a new server id shall be generated.</param>
        [OperationContract]
        void ActivateLatestConfiguration(string label, bool forceActivation, bool generateNewServerId);

        /// <summary>
        /// Activate the specified version of the configuration immediately.
        /// </summary>
        /// <param name="version">The specific version to activate.</param>
        /// <param name="forceActivation">Indicates if activation shall be forced even if some clients are disconnected.</param>
        [OperationContract]
        void ActivateSpecificConfiguration(int version, bool forceActivation);

        /// <summary>
        /// Schedules the delayed activation of the latest configuration.
        /// </summary>
        /// <param name="utcTime">The desired activation time in UTC.</param>
        /// <param name="label">The label for the activation.</param>
        [OperationContract]
        void ScheduleDelayedActivation(DateTime utcTime, string label, bool forceActivation, bool generateNewServerId);

        /// <summary>
        /// Cancels the scheduled delayed activation if there is a scheduled one.
        /// If no delayed activation is scheduled (or has already been performed) returns with no error.
        /// </summary>
        [OperationContract]
        void CancelDelayedActivation();

        /// <summary>
        /// Gets the data of the delayed activation.
        /// </summary>
        [OperationContract]
        DelayedActivationData GetDelayedActivationData();
    }
}
