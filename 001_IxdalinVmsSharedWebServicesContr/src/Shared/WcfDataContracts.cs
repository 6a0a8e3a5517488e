/*
 * Concrete credential contracts: a name with a password, a dual-user form adding a second name and
 * password, and a remote user group form carrying a logon name and a byte-array password.
 */
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.Shared {
    #region data contracts

    /// <summary>
    /// The known type lets a FourEyesUserCredentials pass where a UserCredentials is declared.
    /// </summary>
    [DataContract(Namespace = "http://www.securityvendor.example/Vms/Shared/2013/11")]
    [KnownType(typeof(FourEyesUserCredentials))]
    public class UserCredentials : Credentials {
        [DataMember]
        public string Password { get; set; }

        public override string ToString() {
            return "UserCredentials: " + Name;
        }
    }

    [DataContract(Namespace = "http://www.securityvendor.example/Vms/Shared/2013/11")]
    public class FourEyesUserCredentials : UserCredentials {
        [DataMember]
        public string Name2 { get; set; }
        [DataMember]
        public string Password2 { get; set; }

        public override string ToString() {
            return string.Format("FourEyesUserCredentials: User1={0} User2={1}", Name, Name2);
        }
    }

    [DataContract(Namespace = "http://www.securityvendor.example/Vms/Shared/2013/11")]
    public class RemoteUserGroupCredentials : Credentials {
        [DataMember]
        public string LogOnUserName { get; set; }

        [DataMember]
        public byte[] RemoteUserGroupPassword { get; set; }

        /// <summary>
        /// Like the other ToString overrides here, it prints names only and never the password.
        /// </summary>
        public override string ToString() {
            return string.Format("RemoteUserGroupCredentials: RemoteUserGroup={0} LoginUserName={1}", Name, LogOnUserName);
        }
    }

    #endregion
}
