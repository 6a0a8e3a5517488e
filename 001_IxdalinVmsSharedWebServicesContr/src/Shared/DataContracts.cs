/*
 * Shared data contracts for authentication groups and credentials, plus a helper that packs two
 * user names or two passwords into one string for dual sign-in and splits them apart again.
 * Credentials is the serialized base and lists its subclasses as known types, so they can travel
 * where the base type is declared.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.Shared {
    #region data contracts

    [DataContract(Namespace = "http://www.securityvendor.example/Vms/Shared/2013/11")]
    public class DenialBytes {
        [DataMember]
        public byte[] DenialMask { get; set; }
    }

    [DataContract(Namespace = "http://www.securityvendor.example/Vms/Shared/2013/11")]
    public class AuthenticationGroup {
        [DataMember]
        public Guid Id { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public AuthenticationGroupType GroupType { get; set; }
        /// <summary>
        /// If true, the group is the default admin auth group.
        /// </summary>
        [DataMember]
        public bool IsAdminGroup { get; set; }
    }

    /// <summary>
    /// The kind of sign-in that a group's members use, after AuthenticationMode.
    /// </summary>
    [DataContract(Namespace = "http://www.securityvendor.example/Vms/Shared/2013/11")]
    public enum AuthenticationGroupType {
        /// <summary>
        /// Enum members serialize by name, so renaming one changes the wire form; the explicit
        /// numbers fix the integer values.
        /// </summary>
        [EnumMember] SingleUser = 0,
        [EnumMember] FourEyesUser = 1,
        [EnumMember] RemoteUserGroup = 2
    }

    /// <summary>
    /// A subclass must appear in this KnownType list to be accepted where a Credentials is
    /// expected.
    /// </summary>
    [DataContract(Namespace = "http://www.securityvendor.example/Vms/Shared/2013/11")]
    [KnownType(typeof(UserCredentials))]
    [KnownType(typeof(FourEyesUserCredentials))]
    [KnownType(typeof(RemoteUserGroupCredentials))]
    public class Credentials {
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Only Name is printed, so no secret appears in the text.
        /// </summary>
        public override string ToString() {
            return "Credentials: " + Name;
        }
    }

    #endregion

    public static class FourEyesAuthentication {
        private const string ErrorMsg = "User name cannot be null or empty";

        /// <summary>
        /// The separator must not occur inside a name or password, or Split will see more than two
        /// parts and fail.
        /// </summary>
        private const string Separator = "E45BAA53-852B-4C91-B682-690DDAC7C74C";

        /// <summary>
        /// Empty names throw ArgumentNullException just as null names do.
        /// </summary>
        public static string CombineUserNames(string userName1, string userName2) {
            if (string.IsNullOrEmpty(userName1)) {
                throw new ArgumentNullException("userName1", ErrorMsg);
            }
            if (string.IsNullOrEmpty(userName2)) {
                throw new ArgumentNullException("userName2", ErrorMsg);
            }

            return userName1 + Separator + userName2;
        }

        /// <summary>
        /// Passwords are not checked. A null joins as an empty string, so CombinePasswords(null,
        /// "x") splits back into "" and "x".
        /// </summary>
        public static string CombinePasswords(string pw1, string pw2) {
            return pw1 + Separator + pw2;
        }

        public static bool SplitUserName(string userName, ref string userName1, ref string userName2) {
            return Split(userName, ref userName1, ref userName2);
        }

        public static bool SplitPassword(string password, ref string pw1, ref string pw2) {
            return Split(password, ref pw1, ref pw2);
        }

        /// <summary>
        /// Succeeds only when the separator occurs exactly once: "a"+Separator+"b" yields "a", "b"
        /// and true. An empty input, a missing separator, or two separators (three parts) return
        /// false and leave both ref arguments unchanged.
        /// </summary>
        private static bool Split(string originalString, ref string subString1, ref string subString2) {
            if (!string.IsNullOrEmpty(originalString) &&
                originalString.Contains(Separator)) {
                string[] parts = originalString.Split(new[] { Separator }, StringSplitOptions.None);
                if (parts.Count() == 2) {
                    subString1 = parts[0];
                    subString2 = parts[1];
                    return true;
                }
            }

            return false;
        }
    }
}
