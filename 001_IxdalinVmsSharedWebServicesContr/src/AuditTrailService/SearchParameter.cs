/*
 * Holds the search criteria for audit trail queries: text terms, category and action ids, and an
 * optional time window. The two time bounds go through setters that reject any non-null DateTime
 * whose Kind is not Utc. A value from DateTime.Now, for example, fails as soon as it is assigned.
 * Either bound may stay null.
 */
using System;
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.AuditTrailService
{
    [DataContract(Namespace = "http://www.vendor.example/Vms/AuditTrailService/2022/03")]
    public class SearchParameter
    {
        /// <summary>
        /// These are backing fields for the checked time properties. Because DataMember sits on the
        /// properties, deserialization also goes through the setters and their Kind check.
        /// </summary>
        private DateTime? startTimeUtc;

        private DateTime? endTimeUtc;

        [DataMember]
        public string[] TextSearch { get; set; }

        [DataMember]
        public string[] CategoryIds { get; set; }

        [DataMember]
        public string[] ActionIds { get; set; }

        [DataMember]
        public DateTime? StartTimeUtc
        {
            get
            {
                return startTimeUtc;
            }

            set
            {
                // A value whose Kind is Local or Unspecified throws an ArgumentException that
                // names StartTimeUtc, while null passes and clears the bound.
                if (value != null && DateTimeKind.Utc != value.GetValueOrDefault().Kind)
                {
                    throw new ArgumentException(
                        string.Format(
                            "The '{0}' value must be of kind '{1}'",
                            nameof(StartTimeUtc),
                            DateTimeKind.Utc),
                        nameof(value));
                }

                startTimeUtc = value;
            }
        }

        [DataMember]
        public DateTime? EndTimeUtc
        {
            get
            {
                return endTimeUtc;
            }

            set
            {
                // This is the same check as for StartTimeUtc, so a non-UTC end time throws and its
                // message names EndTimeUtc.
                if (value != null && DateTimeKind.Utc != value.GetValueOrDefault().Kind)
                {
                    throw new ArgumentException(
                        string.Format(
                            "The '{0}' value must be of kind '{1}'",
                            nameof(EndTimeUtc),
                            DateTimeKind.Utc),
                        nameof(value));
                }

                endTimeUtc = value;
            }
        }
    }
}
