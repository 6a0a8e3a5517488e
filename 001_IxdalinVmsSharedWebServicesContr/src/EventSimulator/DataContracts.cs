using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.EventSimulator
{
    /// <summary>
    /// Object that represents a device entity and its event category.
    /// </summary>
    [DataContract(Namespace = "http://www.securityvendor.example/Vms/EventSimulator/2015/08")]
    public class EntityCategory
    {
        /// <summary>
        /// The id of the entity.
        /// </summary>
        [DataMember]
        public Guid EntityId { get; set; }

        /// <summary>
        /// Category, describing possible events, triggered by the device.
        /// </summary>
        [DataMember]
        public String EntityCategoryId { get; set; }

        /// <summary>
        /// <see cref="System.String"/> The display name of this device as specified in 
        /// Configuration Client (or in Configuration Manager if the device is an offline device).
        /// </summary>
        [DataMember]
        public String DeviceName { get; set; }

        /// <summary>
        /// <see cref="System.String"/> Internally used adapter name, e.g. Camera, Panel, Archiver
        /// </summary>
        [DataMember]
        public String DeviceAdapter { get; set; }

        /// <summary>
        /// <see cref="System.String"/> Possible event ids of the the device. Touched state events
        /// (stateDetail == stateDetailTouchedFired).
        /// </summary>
        [DataMember]
        public string[] PeakEventTypeIds;

        /// <summary>
        /// <see cref="System.String"/> Possible event ids of the the device. Restored state events
        /// (stateDetail == stateDetailTouchedRestored).
        /// </summary>
        [DataMember]
        public string[] StateEventTypeIds;
    }

    /// <summary>
    /// Represents an OperationToken used for the <see cref="IEventSimulatorService.GetDevices"/>
    /// operation.
    /// </summary>
    [DataContract(Namespace = "http://www.securityvendor.example/Vms/EventSimulator/2015/08")]
    public class DeviceOperationToken {
        /// <summary>
        /// Gets or sets the chunk size this operation should use (e.g. the count of devices returned
        /// per <see cref="IEventSimulatorService.GetDevices"/> call).
        /// </summary>
        [DataMember]
        public int ChunkSize {
            // Number of devices returned per call.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the next index to search in the entity list.
        /// </summary>
        [DataMember]
        public int Next {
            // Index to continue from on the next call.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the total entity count.
        /// </summary>
        [DataMember]
        public int DeviceCount {
            // Total number of entities, for judging progress against Next.
            get;
            set;
        }
    }

    /// <summary>
    /// Result returned by <see cref="IEventSimulatorService.GetDevices"/> method call.
    /// </summary>
    [DataContract(Namespace = "http://www.securityvendor.example/Vms/EventSimulator/2015/08")]
    public class DevicesResult {
        /// <summary>
        /// Gets or sets the devices.
        /// </summary>
        [DataMember]
        public EntityCategory[] Devices {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the operation token.
        /// </summary>
        [DataMember]
        public DeviceOperationToken OperationToken {
            // Pass back on the next call to continue paging.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether this operation finished and we reached the last entity.
        /// </summary>
        /// <value>
        /// True if this operation finished, false if not.
        /// </value>
        [DataMember]
        public bool IsOperationFinished {
            // When true, no further call is needed.
            get;
            set;
        }
    }

    /// <summary>
    /// Abstract base class for events. Do not serialize this class, use one of the derived classes.
    /// </summary>
    [KnownType(typeof(PeakEvent))]
    [KnownType(typeof(StateChangeEvent))]
    [DataContract(Namespace = "http://www.securityvendor.example/Vms/EventSimulator/2015/08")]
    public abstract class Event {
        /// <summary>
        /// Gets or sets the entity the event applies to.
        /// </summary>
        /// <value>
        /// The event applies to.
        /// </value>
        [DataMember]
        public Guid EntityId {
            // Identifies the device the simulated event is raised on.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the event kind.
        /// </summary>
        /// <value>
        /// The event kind.
        /// </value>
        [DataMember]
        public EventKind EventKind {
            // Identifies the kind of the event as an EventKind value.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the identifier of the event type.
        /// </summary>
        /// <value>
        /// The event type id.
        /// </value>
        [DataMember]
        public String EventTypeId {
            // Should be one of the device's ids in EntityCategory.PeakEventTypeIds or
            // StateEventTypeIds.
            get;
            set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Event"/> class.
        /// </summary>
        protected Event()
        {
        }
    }

    /// <summary>
    /// Represents one fault.
    /// </summary>
    [DataContract(Namespace = "http://www.securityvendor.example/Vms/EventSimulator/2015/08")]
    public class EventSimulatorFault
    {
        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        /// <value>
        /// The message.
        /// </value>
        [DataMember]
        public String Message {
            // Text describing the fault.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the type of the fault.
        /// </summary>
        /// <value>
        /// The type of the fault.
        /// </value>
        [DataMember]
        public EventSimulatorFaultType FaultType {
            // Classifies the fault for callers.
            get;
            set;
        }
    }

    /// <summary>
    /// INTERNAL USE ONLY.
    /// Transfer object that represents a peak event.
    /// </summary>
    [DataContract(Namespace = "http://www.securityvendor.example/Vms/EventSimulator/2015/08")]
    public class PeakEvent : Event
    {
        /// <summary>
        /// Gets or sets the additional data.
        /// </summary>
        [DataMember]
        public Dictionary<String, String> AdditionalData {
            // Key-value data sent with the event; may be null.
            get;
            set;
        }
    }
}
