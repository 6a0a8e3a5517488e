using System;
using System.Net;
using System.Text.RegularExpressions;

namespace Ixdalin.Vms.Backend.VrmAuthPluginService.Service
{
    /// <summary>
    /// This class allows to get all connection details of the provided connection string.
    /// Splits a connection string of the form below into its parts. Absent parts come back as empty
    /// strings, not null.
    /// </summary>
    public class ConnectionDetails
    {
        private const char PortSeparator = ':';

        private const string GroupProtocol = "protocol";
        private const string GroupUserName = "user";
        private const string GroupPassword = "password";
        private const string GroupAddress = "address";
        private const string GroupPath = "path";

        // Format: [protocol://][user[:password]@]network_address[/[path]]
        private const string UrlPattern = @"\s*((?'protocol'\w+)://)?((?'user'[^:]*)(:(?'password'.*))?@)?(?'address'[^/\s]+)?(/(?'path'.*))?\s*";

        private static readonly Regex UrlRegex = new Regex(UrlPattern, RegexOptions.Compiled);

        private readonly string connectionString;

        /// <summary>
        /// The protocol of the URL.
        /// </summary>
        public string Protocol { get; private set; }

        /// <summary>
        /// The network address of the URL, as IP or DNS or UNC.
        /// </summary>
        public string NetworkAddress { get; private set; }

        /// <summary>
        /// The user name of the URL.
        /// </summary>
        public string UserName { get; private set; }

        /// <summary>
        /// The password of the URL.
        /// </summary>
        public string Password { get; private set; }

        /// <summary>
        /// The path of the URL.
        /// </summary>
        public string Path { get; private set; }

        /// <summary>
        /// The URL's network address as IP address, if parsing succeeded, null otherwise.
        /// </summary>
        public IPAddress IpAddress { get; private set; }

        /// <summary>
        /// The URL's network address as port, if parsing succeeded, null otherwise.
        /// </summary>
        public int? Port { get; private set; }

        /// <summary>
        /// A null string leaves every property null, and ToString then returns null.
        /// </summary>
        public ConnectionDetails(string connectionString)
        {
            if (connectionString == null)
            {
                return;
            }

            // Every part of the pattern is optional, so any non-null input matches, even an empty
            // one.
            var match = UrlRegex.Match(connectionString);

            if (match.Success)
            {
                this.Protocol = match.Groups[GroupProtocol].Value;
                this.NetworkAddress = match.Groups[GroupAddress].Value;
                this.UserName = match.Groups[GroupUserName].Value;
                this.Password = match.Groups[GroupPassword].Value;
                this.Path = match.Groups[GroupPath].Value;
                this.IpAddress = null;
                this.Port = null;

                var ipAddressString = NetworkAddress;
                if (!string.IsNullOrEmpty(this.NetworkAddress))
                {
                    var tokens = this.NetworkAddress.Split(PortSeparator);
                    if (tokens.Length == 2 &&
                        int.TryParse(tokens[1], out var port))
                    {
                        ipAddressString = tokens[0];
                        this.Port = port;
                    }
                }

                // Host names leave IpAddress null; only literal addresses are set.
                if (IPAddress.TryParse(ipAddressString, out var ipAddress))
                {
                    this.IpAddress = ipAddress;
                }

                this.connectionString = connectionString;
            }
            else
            {
                this.connectionString = string.Empty;
            }
        }

        public override string ToString()
        {
            return this.connectionString;
        }
    }
}
