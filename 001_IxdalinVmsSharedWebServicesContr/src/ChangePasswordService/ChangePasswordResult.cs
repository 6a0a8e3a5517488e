/*
 * Lists the outcomes of a password change, from Success = 0 to WrongPasswordTooManyTimes = 10,
 * with Undefined = -1 below them all.
 */
using System.Runtime.Serialization;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.ChangePasswordService
{
    [DataContract(Namespace = "http://www.vendor.example/Vms/ChangePasswordService/2018/03")]
    [MinimumVersion(1, 1)]
    public enum ChangePasswordResult
    {
        /// <summary>
        /// Because Undefined is -1, a field of this type left at its default of 0 holds Success,
        /// not Undefined.
        /// </summary>
        [EnumMember]
        Undefined = -1,

        [EnumMember]
        Success = 0,

        [EnumMember]
        WrongPassword = 1,

        [EnumMember]
        NoPermission = 2,

        [EnumMember]
        ExternalUser = 3,

        [EnumMember]
        WrongAuthenticationGroupType = 4,

        [EnumMember]
        OtherError = 5,

        [EnumMember]
        PwdEqualToFormerPwd = 6,

        [EnumMember]
        PwdNotLongEnough = 7,

        [EnumMember]
        PwdNotComplexEnough = 8,

        [EnumMember]
        UserAccountIsDisabled = 9,

        [EnumMember]
        WrongPasswordTooManyTimes = 10
    }
}
