/*
 * Reads MinimumVersionAttribute by reflection to decide whether a type, service method, property
 * or enum value exists in a given contract version. Each public method looks up its member by
 * name. MinimumVersion then supplies the version that the availability checks compare against.
 */
using System;
using System.Linq;
using System.Reflection;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.Shared {
    /// <summary>
    /// Class to check compatibility regarding attribute MinimumVersionAttribute and given version.
    /// </summary>
    public static class MinVersion {
        /// <summary>
        /// Version assumed when a member carries no attribute, so that member passes for any
        /// non-null version.
        /// </summary>
        private static readonly Version ZeroVersion = new Version(0, 0, 0, 0);
        /// <summary>
        /// Version returned when a name lookup finds no member, so an unknown name reads as
        /// unavailable for any smaller version.
        /// </summary>
        private static readonly Version MaxVersion = new Version(int.MaxValue, int.MaxValue, int.MaxValue, int.MaxValue);

        public static Version ForType<TDataContract>() {
            return MinimumVersion(typeof(TDataContract));
        }

        public static Version ForMethod<TServiceContract>(string methodName) {
            return MinimumVersion(typeof(TServiceContract).GetMethod(methodName));
        }

        public static Version ForProperty<TDataContract>(string propertyName) {
            return MinimumVersion(typeof(TDataContract).GetProperty(propertyName));
        }

        public static Version ForEnumValue<TEnumeration>(string enumValueName) {
            return MinimumVersion(typeof(TEnumeration).GetField(enumValueName));
        }

        /// <summary>
        /// Type.GetMethod with a name alone throws AmbiguousMatchException when the contract has
        /// overloads of that name.
        /// </summary>
        public static bool IsMethodAvailable<TServiceContract>(string methodName, Version versionOfServiceContract) {
            return IsMinimumVersionValid(typeof(TServiceContract).GetMethod(methodName), versionOfServiceContract);
        }

        public static bool IsPropertyAvailable<TDataContract>(string propertyName, Version versionOfHostingServiceContract) {
            return IsMinimumVersionValid(typeof(TDataContract).GetProperty(propertyName), versionOfHostingServiceContract);
        }

        public static bool IsEnumValueAvailable<TEnumeration>(string enumValueName, Version versionOfHostingServiceContract) {
            return IsMinimumVersionValid(typeof(TEnumeration).GetField(enumValueName), versionOfHostingServiceContract);
        }

        private static bool IsMinimumVersionValid(MemberInfo memberInfo, Version versionOfServiceContract) {
            Version minimumVersion = MinimumVersion(memberInfo);
            return versionOfServiceContract != null && minimumVersion <= versionOfServiceContract;
        }

        private static Version MinimumVersion(MemberInfo memberInfo) {
            if (memberInfo == null) return MaxVersion;
            // AttributeUsage does not allow multiple instances, so there is at most one attribute,
            // which FirstOrDefault takes.
            MinimumVersionAttribute attribute = memberInfo.GetCustomAttributes<MinimumVersionAttribute>().FirstOrDefault();
            return attribute == null ? ZeroVersion : attribute.Version;
        }
    }

    /// <summary>
    /// Attribute used to assign required version to type, class, method or property. It must be used in conjunction with MinVersion class.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Enum | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field)]
    public class MinimumVersionAttribute : Attribute {
        /// <summary>
        /// The two-part form leaves build and revision undefined (-1), which ranks below any
        /// version with explicit zeros.
        /// </summary>
        public MinimumVersionAttribute(int major, int minor) {
            Version = new Version(major, minor);
        }

        public MinimumVersionAttribute(int major, int minor, int build, int revision) {
            Version = new Version(major, minor, build, revision);
        }

        public Version Version { get; private set; }
    }
}
