/*
 * Data contracts exchanged by the face recognition service: a recognition result with its
 * classification and timed face positions, fault details, removal failures, and a status with a
 * server certificate. FaceRecognitionData owns one ClassificationData and an array of
 * ReferenceData, each of which nests one FaceRect, so a whole result serializes as one small tree.
 * All of these types share one XML namespace, which must match on both ends for their members to
 * bind.
 */
using System;
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.FaceRecognition
{
    [DataContract(Namespace = "http://www.vms-vendor.example/Vms/FaceRecognitionService/2018/11")]
    public class FaceRecognitionData
    {
        [DataMember]
        public ClassificationData Classification { get; set; }

        [DataMember]
        public int NumberOfSnapshotImages { get; set; }

        [DataMember]
        public Guid TriggeringTrsId { get; set; }

        [DataMember]
        public Guid VideoSourceObjectId { get; set; }

        [DataMember]
        public DateTime StartTimeUtc { get; set; }

        [DataMember]
        public DateTime EndTimeUtc { get; set; }

        /// <summary>
        /// May be null or empty; the serializer keeps array order, and each entry keeps its own
        /// TimeStampUtc and BoundingRect together.
        /// </summary>
        [DataMember]
        public ReferenceData[] References { get; set; }
    }

    [DataContract(Namespace = "http://www.vms-vendor.example/Vms/FaceRecognitionService/2018/11")]
    public class ClassificationData
    {
        [DataMember]
        public Guid SubjectId { get; set; }

        [DataMember]
        public string SubjectName { get; set; }

        /// <summary>
        /// A plain double; no range is enforced here.
        /// </summary>
        [DataMember]
        public double Confidence { get; set; }
    }

    [DataContract(Namespace = "http://www.vms-vendor.example/Vms/FaceRecognitionService/2018/11")]
    public class ReferenceData
    {
        [DataMember]
        public DateTime TimeStampUtc { get; set; }

        [DataMember]
        public FaceRect BoundingRect { get; set; }
    }

    /// <summary>
    /// Four doubles with no checks; nothing here fixes their unit or keeps Width and Height
    /// non-negative.
    /// </summary>
    [DataContract(Namespace = "http://www.vms-vendor.example/Vms/FaceRecognitionService/2018/11")]
    public class FaceRect
    {
        [DataMember]
        public double XPos { get; set; }

        [DataMember]
        public double YPos { get; set; }

        [DataMember]
        public double Width { get; set; }

        [DataMember]
        public double Height { get; set; }
    }

    [DataContract(Namespace = "http://www.vms-vendor.example/Vms/FaceRecognitionService/2018/11")]
    public class FaceRecognitionFault
    {
        [DataMember]
        public string MessageText { get; set; }

        [DataMember]
        public FaceRecognitionFaultType FaultType { get; set; }
    }

    /// <summary>
    /// Generic contract: DataContractSerializer builds the contract name from the type argument, so
    /// FailedRemovals&lt;Guid&gt; and FailedRemovals&lt;string&gt; become distinct XML types.
    /// </summary>
    [DataContract(Namespace = "http://www.vms-vendor.example/Vms/FaceRecognitionService/2018/11")]
    public class FailedRemovals<T>
    {
        [DataMember]
        public T Id { get; set; }

        [DataMember]
        public FailedRemovalReason Reason { get; set; }
    }

    [DataContract(Namespace = "http://www.vms-vendor.example/Vms/FaceRecognitionService/2018/11")]
    public class TrsStatusResult
    {
        [DataMember]
        public TrsStatus Status { get; set; }

        /// <summary>
        /// Raw certificate bytes, written as base64 in the XML; the member may be null.
        /// </summary>
        [DataMember]
        public byte[] ServerCertificate { get; set; }
    }
}
