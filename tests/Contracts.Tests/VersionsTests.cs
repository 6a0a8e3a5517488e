/*
 * Checks the version metadata of the contracts. MinVersion answers whether a method, property or
 * enum member exists in a given contract version, and from which version a member or type exists.
 * ServiceVersions lists each service once with its current version. A copied TaskDescriptor
 * describes itself exactly as the original does.
 */
using System;
using System.Linq;
using Ixdalin.Vms.Shared.WebServices.Contracts.AlarmService;
using Ixdalin.Vms.Shared.WebServices.Contracts.AuthenticationService;
using Ixdalin.Vms.Shared.WebServices.Contracts.AuthenticationTokenService;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;
using Ixdalin.Vms.Shared.WebServices.Contracts.VersionInformation;
using Xunit;

namespace Contracts.Tests
{
    public class VersionsTests
    {
        [Fact]
        public void MinVersionTellsWhatAVersionOffers()
        {
            Assert.True(MinVersion.IsMethodAvailable<IAuthenticationTokenService>("GetAccessTokenAsync", new Version(1, 1)));
            // GetAccessTokenAsync first appears in 1.1, so 1.0 is one step too early.
            Assert.False(MinVersion.IsMethodAvailable<IAuthenticationTokenService>("GetAccessTokenAsync", new Version(1, 0)));
            Assert.True(MinVersion.IsMethodAvailable<IAuthenticationTokenService>("GetAccessTokenForManagementServerAsync", new Version(0, 1)));
            // A method name the contract lacks is unavailable at any version.
            Assert.False(MinVersion.IsMethodAvailable<IAuthenticationTokenService>("NoSuchMethod", new Version(99, 0)));
            // A null version counts as unavailable, even for a method present since 0.1.
            Assert.False(MinVersion.IsMethodAvailable<IAuthenticationTokenService>("GetAccessTokenForManagementServerAsync", null));

            Assert.True(MinVersion.IsPropertyAvailable<AlarmCameoDisplayable>("PanoramicPosition", new Version(2, 2)));
            Assert.False(MinVersion.IsPropertyAvailable<AlarmCameoDisplayable>("PanoramicPosition", new Version(2, 1)));

            Assert.True(MinVersion.IsEnumValueAvailable<AuthApplicationType>("Vrm", new Version(1, 3)));
            // Vrm is a member from 1.3, so 1.2 lacks it, while Viewer already exists in 1.2.
            Assert.False(MinVersion.IsEnumValueAvailable<AuthApplicationType>("Vrm", new Version(1, 2)));
            Assert.Equal(new Version(1, 2), MinVersion.ForEnumValue<AuthApplicationType>("Viewer"));
            Assert.Equal(new Version(1, 2), MinVersion.ForType<AlarmCameoDisplayable>());
        }

        [Fact]
        public void AvailableServicesListEachServiceWithItsCurrentVersion()
        {
            var services = ServiceVersions.GetAvailableServices();

            // Comparing the number of distinct names with the array length proves that no service
            // is listed twice.
            Assert.Equal(services.Length, services.Select(s => s.Name).Distinct().Count());
            // Each service offers exactly one version.
            Assert.All(services, s => Assert.Single(s.AvailableVersions));
            Assert.Equal(new[] { ServiceVersions.DataAccessCurrentVersion }, services.Single(s => s.Name == "DataAccess").AvailableVersions);
            Assert.Equal(new[] { ServiceVersions.LicensePlateWatchlistCurrentVersion }, services.Single(s => s.Name == "LicensePlateWatchlist").AvailableVersions);
            Assert.DoesNotContain(services, s => s.AvailableVersions[0] == null);
        }

        [Fact]
        public void TaskDescriptorCopiesAndDescribesItself()
        {
            var original = new TaskDescriptor(Guid.NewGuid(), Guid.NewGuid(), "Export", 3, "nightly", "host1", "proc", 42,
                new DateTime(2024, 5, 6, 7, 8, 9, DateTimeKind.Utc));

            var copy = new TaskDescriptor(original);

            Assert.Equal(original.ToString(), copy.ToString());
            Assert.Equal(42, copy.ProcessId);
            Assert.Equal(original.TaskId, copy.TaskId);
            // The UTC start time is written in the universal sortable layout, with date and time
            // separated by a space and ending in Z, while the task id appears in quotes.
            Assert.Contains("ProcessStartTimeInUtc=2024-05-06 07:08:09Z", copy.ToString());
            Assert.Contains($"TaskId=\"{original.TaskId}\"", copy.ToString());
            Assert.Contains("SequenceNumber=3", copy.ToString());
        }
    }
}
