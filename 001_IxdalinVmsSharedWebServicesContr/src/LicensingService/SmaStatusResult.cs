/*
 * Reports the SMA expiration date and level plus an int count of warning days; it gives no
 * Namespace, so it uses the serializer's default one.
 */
using System;
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.LicensingService
{
    [DataContract]
    public class SmaStatusResult
    {
        [DataMember]
        public DateTime SmaExpirationDate { get; set; }

        [DataMember]
        public string SmaLevel { get; set; }

        [DataMember]
        public int DaysBeforeSmaExpirationWarning { get; set; }
    }
}
