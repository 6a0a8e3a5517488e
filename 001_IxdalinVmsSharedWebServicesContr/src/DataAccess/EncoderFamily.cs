/*
 * Encoder families with stated values 0 to 6; Unknown at 0 is what an unset field holds, and the
 * region around the members has no effect on compiling.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.DataAccess
{
    [SuppressMessage("Microsoft.Reliability", "CA2002:DoNotLockOnObjectsWithWeakIdentity")]
    [DataContract(Namespace = "http://www.vendor.example/Vms/DataAccess/2013/11")]
    public enum EncoderFamily
    {
        #region Public Properties

        [EnumMember]Unknown = 0,
        [EnumMember]TryMedia = 1,
        [EnumMember]TexasInstruments = 2,
        [EnumMember]Sahara = 3,
        [EnumMember]Ambarella = 4,
        [EnumMember]AmbarellaHd = 5,
        [EnumMember]Vsg = 6

        #endregion
    }
}
