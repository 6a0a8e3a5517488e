/*
 * Bit flags that choose which checks to run; values combine with |, so CheckPermissions |
 * CheckLicense is 3, and None = 0 asks for neither.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.DataAccess
{
    [DataContract(Namespace = "http://www.vendor.example/Vms/DataAccess/2013/11")]
    [MinimumVersion(2, 22)]
    [Flags]
    public enum ValidationOptions
    {
        [SuppressMessage("Microsoft.Usage", "CA2217:DoNotMarkEnumsWithFlags", Justification = "Service contract enum makes no sense like that since None always sets to false.")]
        [EnumMember]
        None = 0,

        [EnumMember]
        CheckPermissions = 1,

        /// <summary>
        /// A new option needs the next free power of two, here 4, so that it gets its own bit.
        /// </summary>
        [EnumMember]
        CheckLicense = 2
    }
}
