using System.Net;
using Ixdalin.Vms.Backend.VrmAuthPluginService.Service;
using Xunit;

namespace VrmAuthPluginService.Tests
{
    public class ConnectionDetailsTests
    {
        [Fact]
        public void SplitsEveryPart()
        {
            // The leading space is dropped, and the password keeps every colon after the first
            // one, which ends the user name.
            var details = new ConnectionDetails(" https://admin:pa:ss@10.0.0.5:5392/GARTEVO/x");

            Assert.Equal("https", details.Protocol);
            Assert.Equal("admin", details.UserName);
            Assert.Equal("pa:ss", details.Password);
            Assert.Equal("10.0.0.5:5392", details.NetworkAddress);
            Assert.Equal(IPAddress.Parse("10.0.0.5"), details.IpAddress);
            Assert.Equal(5392, details.Port);
            Assert.Equal("GARTEVO/x", details.Path);
        }

        [Fact]
        public void HostNamesAndMissingPartsLeaveIpAddressAndPortEmpty()
        {
            var details = new ConnectionDetails("server1");

            Assert.Equal("server1", details.NetworkAddress);
            Assert.Null(details.IpAddress);
            Assert.Null(details.Port);
            Assert.Equal(string.Empty, details.Protocol);
            Assert.Equal(string.Empty, details.UserName);
            // A null address gives null from ToString rather than an empty string.
            Assert.Null(new ConnectionDetails(null).ToString());
        }
    }
}
