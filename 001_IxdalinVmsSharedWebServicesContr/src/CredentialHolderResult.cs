/*
 * Serializable result record. It holds a ResultCode, the AcsDeviceGuid and CredentialId, first and
 * last names, a string-to-string Properties dictionary and raw Photo bytes. Photo and Properties
 * are null unless assigned, since nothing here sets them. It is marked MinimumVersion(2, 5).
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;

namespace Ixdalin.Vms.Shared.WebServices.Contracts
{
    [DataContract]
    [MinimumVersion(2, 5)]
    public class CredentialHolderResult
    {
        [DataMember]
        public CredentialHolderResultCode ResultCode { get; set; }

        [DataMember]
        public Guid AcsDeviceGuid { get; set; }

        [DataMember]
        public string CredentialId { get; set; }

        [DataMember]
        public string LastName { get; set; }

        [DataMember]
        public string FirstName { get; set; }

        [DataMember]
        public Dictionary<string, string> Properties { get; set; }

        [DataMember]
        public byte[] Photo { get; set; }
    }
}
