/*
 * Data contracts for scanning an intrusion panel: a scan yields entities (the panel device and its
 * areas, points, outputs and doors) that share the id, parent id and numeric type fields of a
 * common base class. Results arrive in chunks. Each chunk carries a token holding the scan id,
 * chunk size, next position and type filter, plus a flag set on the last chunk. State and error
 * contracts report a scan's progress and failures. All types share one XML namespace, which is
 * part of their wire names, so any change must be matched on both ends.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.IntrusionPanelScan {
    [DataContract(Namespace = "http://www.securityvendor.example/Vms/IntrusionPanelScan/2014/11")]
    public class IntrusionPanelDevice : IntrusionPanelScanEntity {
        [DataMember]
        public string PanelTypeName { get; set; }
    }

    [DataContract(Namespace = "http://www.securityvendor.example/Vms/IntrusionPanelScan/2014/11")]
    public class IntrusionPanelArea : IntrusionPanelScanEntity {
        [DataMember]
        public int Number { get; set; }

        [DataMember]
        public string Name { get; set; }
    }

    [DataContract(Namespace = "http://www.securityvendor.example/Vms/IntrusionPanelScan/2014/11")]
    public class IntrusionPanelPoint : IntrusionPanelScanEntity {
        [DataMember]
        public int Number { get; set; }

        [DataMember]
        public string Name { get; set; }
    }

    [DataContract(Namespace = "http://www.securityvendor.example/Vms/IntrusionPanelScan/2014/11")]
    public class IntrusionPanelOutput : IntrusionPanelScanEntity {
        [DataMember]
        public int Number { get; set; }

        [DataMember]
        public string Name { get; set; }
    }

    [DataContract(Namespace = "http://www.securityvendor.example/Vms/IntrusionPanelScan/2014/11")]
    public class IntrusionPanelDoor : IntrusionPanelScanEntity {
        [DataMember]
        public int Number { get; set; }

        [DataMember]
        public string Name { get; set; }
    }

    /// <summary>
    /// Base of the five entity classes above; each derived class adds only a number and a name, or
    /// a panel type name.
    /// </summary>
    [DataContract(Namespace = "http://www.securityvendor.example/Vms/IntrusionPanelScan/2014/11")]
    public class IntrusionPanelScanEntity {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public Guid ParentId { get; set; }

        /// <summary>
        /// EntityType travels as a plain int rather than an enum, so any value passes
        /// serialization; the attribute text names the enum it maps to.
        /// </summary>
        [DataMember]
        [Description("May be casted to IntrusionPanelScan.IntrusionPanelScanEntityType")]
        public int EntityType { get; set; }
    }

    [DataContract(Namespace = "http://www.securityvendor.example/Vms/IntrusionPanelScan/2014/11")]
    public class IntrusionPanelScanErrorInfo {
        [DataMember]
        public IntrusionPanelScanError Error { get; set; }

        [DataMember]
        public string ErrorText { get; set; }
    }

    [DataContract(Namespace = "http://www.securityvendor.example/Vms/IntrusionPanelScan/2014/11")]
    public class IntrusionPanelScanFault {
        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public IntrusionPanelScanFaultType FaultType { get; set; }
    }

    [DataContract(Namespace = "http://www.securityvendor.example/Vms/IntrusionPanelScan/2014/11")]
    public class IntrusionPanelScanOperationToken {
        [DataMember]
        public Guid ScanId { get; set; }

        [DataMember]
        public int ChunkSize { get; set; }

        [DataMember]
        public int Next { get; set; }

        /// <summary>
        /// TypeFilter holds ints, matching the int form of EntityType.
        /// </summary>
        [DataMember]
        public int[] TypeFilter { get; set; }
    }

    [DataContract(Namespace = "http://www.securityvendor.example/Vms/IntrusionPanelScan/2014/11")]
    public class IntrusionPanelScanResult {
        /// <summary>
        /// Entities is typed as the base class, so each element may be any of the derived entity
        /// classes.
        /// </summary>
        [DataMember]
        public IntrusionPanelScanEntity[] Entities { get; set; }

        [DataMember]
        public IntrusionPanelScanOperationToken OperationToken { get; set; }

        [DataMember]
        public bool IsOperationFinished { get; set; }
    }

    [DataContract(Namespace = "http://www.securityvendor.example/Vms/IntrusionPanelScan/2014/11")]
    public class IntrusionPanelScanStateInfo {
        [DataMember]
        public Guid ScanId { get; set; }

        [DataMember]
        public IntrusionPanelScanState ScanState { get; set; }

        /// <summary>
        /// ErrorInfo pairs an error code with its text.
        /// </summary>
        [DataMember]
        public IntrusionPanelScanErrorInfo ErrorInfo { get; set; }
    }
}
