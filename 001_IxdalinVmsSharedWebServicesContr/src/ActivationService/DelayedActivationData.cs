/*
 * Reports a delayed activation back to callers: whether one is scheduled, plus the label, time and
 * two flags that ScheduleDelayedActivation accepts.
 */
using System;
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.ActivationService
{
    [DataContract(Namespace = "http://www.vendor.example/Vms/ActivationService/2019/12")]
    public class DelayedActivationData
    {
        [DataMember]
        public bool IsDelayedActivationScheduled { get; set; }

        [DataMember]
        public string Label { get; set; }

        [DataMember]
        public DateTime ScheduledTimeUtc { get; set; }

        [DataMember]
        public DateTime ServerTimeUtc { get; set; }

        /// <summary>
        /// These two are public fields, not properties, and DataMember serializes them the same
        /// way.
        /// </summary>
        [DataMember]
        public bool IsForcedActivationEnabled;

        [DataMember]
        public bool IsGenerateNewServerId;
    }
}
