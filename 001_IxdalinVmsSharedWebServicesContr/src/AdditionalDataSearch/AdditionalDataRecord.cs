/*
 * Carries one record of the additional data search across the service boundary; the
 * DataContractSerializer writes each DataMember property, and since none sets Order it sorts them
 * alphabetically, so declaration order here does not change the wire form.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.AdditionalDataSearch
{
    [SuppressMessage("Microsoft.Reliability", "CA2002:DoNotLockOnObjectsWithWeakIdentity")]
    [DataContract(Namespace = "http://www.vendor.example/Vms/AdditionalDataSearchService/2013/11")]
    public class AdditionalDataRecord
    {
        
        #region Public Properties

        [DataMember]public DateTime RecordingTimeUtc { get; set; }
        [DataMember]public Guid EventId { get; set; }
        [DataMember]public string EventTypeId { get; set; }
        [DataMember]public string EventName { get; set; }
        [DataMember]public Guid DeviceId { get; set; }
        [DataMember]public string DeviceName { get; set; }
        /// <summary>
        /// Nullable, so a record can omit either alarm time, and null stays distinct from 0.
        /// </summary>
        [DataMember]public int? PreAlarmTime { get; set; }
        [DataMember]public int? PostAlarmTime { get; set; }
        [DataMember]public AttributeInfo[] AdditionalData { get; set; }

        #endregion
    }
}
