/*
 * Defines the WCF contract for face recognition servers. It covers checking and authenticating a
 * server by network address, managing subjects and their images, and fetching alarm data and
 * snapshot images. Like the other contracts here, it needs a sessionful, ordered channel with
 * encrypted and signed messages. All but one operation return a Task, and each declares only
 * FaceRecognitionFault.
 */
using System;
using System.Net.Security;
using System.ServiceModel;
using System.Threading.Tasks;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.FaceRecognition
{
    /// <summary>
    /// Service for face recognition servers, their subjects and alarm data.
    /// </summary>
    [ServiceContract(Namespace = "http://www.vendor.example/Vms/FaceRecognitionService/2018/11", SessionMode = SessionMode.Required, ProtectionLevel = ProtectionLevel.EncryptAndSign)]
    [DeliveryRequirements(RequireOrderedDelivery = true)]
    public interface IFaceRecognitionService : IVersion
    {
        /// <summary>
        /// Takes the server address and a timeout per call; GetSetupTrsStatusAsync has the same
        /// signature and is marked MinimumVersion(1, 1).
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(FaceRecognitionFault))]
        Task<TrsStatusResult> GetTrsStatusAsync(string networkAddress, TimeSpan operationTimeout);

        [OperationContract]
        [FaultContract(typeof(FaceRecognitionFault))]
        [MinimumVersion(1, 1)]
        Task<TrsStatusResult> GetSetupTrsStatusAsync(string networkAddress, TimeSpan operationTimeout);

        /// <summary>
        /// Also sends the server certificate as raw bytes, and returns the same TrsStatusResult
        /// type as the status calls.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(FaceRecognitionFault))]
        Task<TrsStatusResult> ConfigureAuthenticationAsync(string networkAddress, TimeSpan operationTimeout, byte[] serverCertificate);

        [OperationContract]
        [FaultContract(typeof(FaceRecognitionFault))]
        Task<SubjectData[]> GetSubjectsAsync();

        [OperationContract]
        [FaultContract(typeof(FaceRecognitionFault))]
        Task<SubjectData> GetSubjectAsync(Guid subjectId);

        /// <summary>
        /// Add and update return Guid arrays; the remove calls return FailedRemovals arrays, typed
        /// by Guid for subjects and by string for images.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(FaceRecognitionFault))]
        Task<Guid[]> AddSubjectsAsync(SubjectData[] subjectData);

        [OperationContract]
        [FaultContract(typeof(FaceRecognitionFault))]
        Task<Guid[]> UpdateSubjectsAsync(SubjectData[] subjectData);

        [OperationContract]
        [FaultContract(typeof(FaceRecognitionFault))]
        Task<FailedRemovals<Guid>[]> RemoveSubjectsAsync(Guid[] subjectIds);

        [OperationContract]
        [FaultContract(typeof(FaceRecognitionFault))]
        Task<SubjectImage[]> GetSubjectImagesAsync(Guid subjectId);

        [OperationContract]
        [FaultContract(typeof(FaceRecognitionFault))]
        Task<SubjectImage> GetSubjectImageAsync(Guid subjectId, string imageId);

        [OperationContract]
        [FaultContract(typeof(FaceRecognitionFault))]
        Task<FailedRemovals<string>[]> RemoveSubjectImagesAsync(Guid subjectId, string[] imageIds);

        [OperationContract]
        [FaultContract(typeof(FaceRecognitionFault))]
        Task<string[]> AddSubjectImagesAsync(Guid subjectId, SubjectImage[] images);

        /// <summary>
        /// The only synchronous operation here, so a client call blocks until the alarm data
        /// arrives or the call faults.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(FaceRecognitionFault))]
        FaceRecognitionData GetFaceRecognitionAlarmData(Guid alarmId);

        /// <summary>
        /// Pages through snapshots by a start index and a count; the contract puts no bound on
        /// either.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(FaceRecognitionFault))]
        Task<byte[][]> GetSnapshotImagesAsync(Guid alarmId, int firstImageIndex, int countImages);
    }
}
