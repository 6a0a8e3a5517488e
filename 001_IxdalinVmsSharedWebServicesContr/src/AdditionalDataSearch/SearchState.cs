/*
 * Lists the states a search can report; the serializer writes member names, so renaming one
 * changes the wire form, while values stay 0 through 5.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.AdditionalDataSearch
{
    [SuppressMessage("Microsoft.Reliability", "CA2002:DoNotLockOnObjectsWithWeakIdentity")]
    [DataContract(Namespace = "http://www.vendor.example/Vms/AdditionalDataSearchService/2013/11")]
    public enum SearchState
    {
        [EnumMember]Unknown = 0,
        [EnumMember]Waiting = 1,
        [EnumMember]Running = 2,
        [EnumMember]Finished = 3,
        [EnumMember]Error = 4,
        [EnumMember]Canceled = 5
    }
}
