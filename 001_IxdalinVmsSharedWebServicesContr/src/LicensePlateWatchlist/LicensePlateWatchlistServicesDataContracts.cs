/*
 * Contracts of a licence plate watchlist service: a query with search text, group filter, sorting
 * and chunk size; a paged result with items, total count and next and previous tokens; single-item
 * request results; groups; and faults. Each LicensePlateWatchlistItem nests one LicensePlate, one
 * Vehicle and an array of event conditions, and each condition names a group by Guid and holds a
 * TimePeriod. Vehicle, TimePeriod and LicensePlateEventCondition declare a different XML namespace
 * from the other types, so both ends must keep each type's namespace exactly as declared or those
 * members will not bind.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.LicensePlateWatchlist
{
    [DataContract(Namespace = "http://www.vms-group.example/Vms/LicenseWatchlistService/2025/07")]
    public class LicensePlateWatchlistQueryResult
    {
        [DataMember]
        public LicensePlateWatchlistItem[] Items { get; set; }

        /// <summary>
        /// Kept apart from Items, so it can exceed the number of items carried in one result.
        /// </summary>
        [DataMember]
        public int TotalItemCount { get; set; }
        
        [DataMember]
        public string NextToken { get; set; }
        
        [DataMember]
        public string PreviousToken { get; set; }

        [DataMember]
        public QueryResult Result { get; set; }

    }

    [DataContract(Namespace = "http://www.vms-group.example/Vms/LicenseWatchlistService/2025/07")]
    public class LicensePlateWatchlistFault
    {
        [DataMember]
        public string MessageText { get; set; }

        [DataMember]
        public LicensePlateWatchlistFaultType FaultType { get; set; }
    }

    [DataContract(Namespace = "http://www.vms-group.example/Vms/LicenseWatchlistService/2025/07")]
    public class LicensePlateGroup
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string Name { get; set; }
        
        [DataMember]
        public bool IsDefaultGroup { get; set; }
    }

    [DataContract(Namespace = "http://www.vms-group.example/Vms/LicenseWatchlistService/2025/07")]
    public class LicensePlateWatchlistQuery
    {
        [DataMember]
        public string Search { get; set; }

        /// <summary>
        /// A List&lt;Guid&gt; looks the same as an array on the wire; null is written as nil, while
        /// an empty list is written as an element with no children.
        /// </summary>
        [DataMember]
        public List<Guid> WatchlistGroups { get; set; }

        [DataMember]
        public SortBy SortBy { get; set; }

        [DataMember]
        public SortDirection SortDirection { get; set; }

        /// <summary>
        /// A plain int with no range check here, so zero or negative values pass through to whoever
        /// reads the query.
        /// </summary>
        [DataMember]
        public int ChunkSize{ get; set; }
    }

    [DataContract(Namespace = "http://www.vms-group.example/Vms/LicenseWatchlistService/2025/07")]
    public class LicensePlateWatchlistRequestResult
    {
        [DataMember]
        public LicensePlateWatchlistItem LicensePlateWatchlistItem { get; set; }

        [DataMember]
        public RequestResult Result { get; set; }
    }

    [DataContract(Namespace = "http://www.vms-group.example/Vms/LicenseWatchlistService/2025/07")]
    public class LicensePlateWatchlistItem
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public LicensePlate LicensePlate { get; set; }

        [DataMember]
        public Vehicle Vehicle { get; set; }

        [DataMember]
        public string Details { get; set; }

        /// <summary>
        /// An array, so one item can be tied to several groups, each with its own validity period.
        /// </summary>
        [DataMember]
        public LicensePlateEventCondition[] LicensePlateEventConditions { get; set; }
    }

    [DataContract(Namespace = "http://www.vms-group.example/Vms/LicenseWatchlistService/2025/07")]
    public class LicensePlate
    {
        [DataMember]
        public string Number { get; set; }
    }

    [DataContract(Namespace = "http://www.vms-group.example/Vms/LicensePlateRecognitionService/2025/07")]
    public class Vehicle
    {
        [DataMember]
        public string Make { get; set; }

        [DataMember]
        public string Model { get; set; }
    }

    [DataContract(Namespace = "http://www.vms-group.example/Vms/LicensePlateRecognitionService/2025/07")]
    public class TimePeriod
    {
        /// <summary>
        /// Nullable, so either bound can be left unset and is then written as nil.
        /// </summary>
        [DataMember]
        public DateTime? Start { get; set; }

        [DataMember]
        public DateTime? End { get; set; }
    }

    [DataContract(Namespace = "http://www.vms-group.example/Vms/LicensePlateRecognitionService/2025/07")]
    public class LicensePlateEventCondition
    {
        /// <summary>
        /// Refers to a LicensePlateGroup only through its Guid Id.
        /// </summary>
        [DataMember]
        public Guid LicensePlateGroupId { get; set; }

        [DataMember]
        public TimePeriod Validity { get; set; }
    }
}
