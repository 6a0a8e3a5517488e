/*
 * Data contracts for searching a logbook of events. A SearchParameter bounds the search by time,
 * event types, devices, text, user, alarm fields and additional data. A SearchResult returns the
 * matching rows plus the oldest event time. Additional data appears as values keyed by a short
 * numeric attribute id, and AdditionalDataAttribute links that short id to a string attribute id.
 * Failures travel as a SearchFault with a message and a fault type.
 */
using System;
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.LogbookSearch {

    #region data contracts

    /// <summary>
    /// Its short id is the same key that AdditionalDataValue entries carry, so attribute
    /// descriptions and values are matched through it.
    /// </summary>
    [DataContract(Namespace = "http://www.securityvendor.example/Vms/LogbookSearchService/2013/11")]
    public class AdditionalDataAttribute {
        [DataMember]
        public int AttributeShortId { get; set; }

        [DataMember]
        public string AttributeId { get; set; }
    }

    [DataContract(Namespace = "http://www.securityvendor.example/Vms/LogbookSearchService/2013/11")]
    public class AdditionalDataValue {
        [DataMember]
        public int AttributeShortId { get; set; }

        [DataMember]
        public string Value { get; set; }
    }

    /// <summary>
    /// Every alarm field is nullable, so an AlarmInfo can leave any of them without a value; the
    /// same class serves as a filter in SearchParameter and as row data in SearchResultRow.
    /// </summary>
    [DataContract(Namespace = "http://www.securityvendor.example/Vms/LogbookSearchService/2013/11")]
    public class AlarmInfo {
        [DataMember]
        public string AlarmTitle { get; set; }

        [DataMember]
        public byte? AlarmPriority { get; set; }

        [DataMember]
        public byte? AlarmState { get; set; }

        [DataMember]
        public bool? AlarmRecordOnly { get; set; }

        [DataMember]
        public bool? AlarmForceWorkflow { get; set; }

        [DataMember]
        public bool? AlarmAutoClear { get; set; }
    }

    [DataContract(Namespace = "http://www.securityvendor.example/Vms/LogbookSearchService/2013/11")]
    public class EventTypeInfo {
        [DataMember]
        public string EventTypeId { get; set; }

        [DataMember]
        public string DeviceTypeId { get; set; }
    }

    [DataContract(Namespace = "http://www.securityvendor.example/Vms/LogbookSearchService/2013/11")]
    public class SearchFault {
        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public SearchFaults FaultType { get; set; }
    }

    [DataContract(Namespace = "http://www.securityvendor.example/Vms/LogbookSearchService/2013/11")]
    public class SearchParameter {
        /// <summary>
        /// MaxRowCount is a short, so it cannot exceed 32767.
        /// </summary>
        [DataMember]
        public short MaxRowCount { get; set; }

        /// <summary>
        /// Both time bounds are nullable, so either end of the range can be left unset.
        /// </summary>
        [DataMember]
        public DateTime? StartTimeUtc { get; set; }

        [DataMember]
        public DateTime? EndTimeUtc { get; set; }

        /// <summary>
        /// The filters are arrays, so several event types, devices or additional data values can be
        /// given at once.
        /// </summary>
        [DataMember]
        public EventTypeInfo[] EventFilter { get; set; }

        [DataMember]
        public Guid[] DeviceFilter { get; set; }

        [DataMember]
        public string Text { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public bool IsVideoSearch { get; set; }

        [DataMember]
        public AlarmInfo AlarmFilter { get; set; }

        [DataMember]
        public AdditionalDataValue[] AdditionalDataFilter { get; set; }
    }

    [DataContract(Namespace = "http://www.securityvendor.example/Vms/LogbookSearchService/2013/11")]
    public class SearchResult {
        [DataMember]
        public DateTime OldestEventTimeUtc { get; set; }

        [DataMember]
        public SearchResultRow[] SearchResultList { get; set; }
    }

    [DataContract(Namespace = "http://www.securityvendor.example/Vms/LogbookSearchService/2013/11")]
    public class SearchResultRow {
        [DataMember]
        public string EventName { get; set; }

        [DataMember]
        public string EventStateValue { get; set; }

        [DataMember]
        public DateTime EventTimeUtc { get; set; }

        [DataMember]
        public string Text { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public DateTime LoggingTimeUtc { get; set; }

        /// <summary>
        /// Devices and CamerasTriggered are single strings, while CamerasTriggeredGuids carries the
        /// triggered cameras as an array of ids.
        /// </summary>
        [DataMember]
        public string Devices { get; set; }

        [DataMember]
        public string CamerasTriggered { get; set; }

        [DataMember]
        public AlarmInfo Alarm { get; set; }

        [DataMember]
        public AdditionalDataValue[] AdditionalData { get; set; }

        [DataMember]
        public Guid[] CamerasTriggeredGuids { get; set; }
    }

    #endregion
}
