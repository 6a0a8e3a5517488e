/*
 * Defines the audit trail contract: two operations write changes and two read log packets back.
 * GetMatchingAuditTrailLogPacketAsync starts from a SearchParameter, while
 * GetNextAuditTrailLogPacketAsync takes only a string continuation token and has no search
 * criteria of its own. The contract needs a session, encrypted and signed messages, and ordered
 * delivery.
 */
using System.Net.Security;
using System.ServiceModel;
using System.Threading.Tasks;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.AuditTrailService
{
    [ServiceContract(Namespace = "http://www.vendor.example/Vms/AuditTrailService/2022/03", SessionMode = SessionMode.Required, ProtectionLevel = ProtectionLevel.EncryptAndSign)]
    [DeliveryRequirements(RequireOrderedDelivery = true)]
    public interface IAuditTrailService : IVersion
    {
        [OperationContract]
        [FaultContract(typeof(AuditTrailFault))]
        Task WriteAuditTrailEntityChangeAsync(AuditTrailWriteChangeTimeLine auditTrailWriteChangeTimeLine);

        [OperationContract]
        [FaultContract(typeof(AuditTrailFault))]
        Task WriteAuditTrailDataPacketAsync(AuditTrailChangeLogTimeLine timeline);

        [OperationContract]
        [FaultContract(typeof(AuditTrailFault))]
        Task<AuditTrailLogPacketResult> GetMatchingAuditTrailLogPacketAsync(SearchParameter searchParameter);

        /// <summary>
        /// Every operation in this contract declares AuditTrailFault, so callers handle a single
        /// fault type across all four operations.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(AuditTrailFault))]
        Task<AuditTrailLogPacketResult> GetNextAuditTrailLogPacketAsync(string continuationToken);
    }
}
