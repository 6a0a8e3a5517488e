namespace Ixdalin.Vms.Backend.VrmAuthPluginService.Service;

using System;
using System.Net;
using System.Text.RegularExpressions;

/// <summary>
/// This class allows to get all connection details of the provided connection string.
/// </summary>
public class ConnectionDetails
{
    private const char PortSeparator = ':';
    private const string GroupProtocol = "protocol";
    private const string GroupUserName = "user";
    private const string GroupPassword = "password";
    private const string GroupAddress = "address";
    private const string GroupPath = "path";

    private const string UrlPattern = @"\s*" +
                                      @"((?'" + GroupProtocol + @"'\w+)://)?" +
                                      @"((?'" + GroupUserName + @"'[^:]*)(:(?'" + GroupPassword + @"'.*))?@)?" +
                                      @"(?'" + GroupAddress + @"'[^/\s]+)?" +
                                      @"(/(?'" + GroupPath + @"'.*))?" +
                                      @"\s*";

    private static readonly Regex UrlRegex = new(UrlPattern, RegexOptions.Compiled);

    private readonly string connectionString;

    public ConnectionDetails(string connectionString)
    {
        if (connectionString == null)
        {
            return;
        }

        var m = UrlRegex.Match(connectionString);
        if (m.Success)
        {
            Protocol = m.Groups[GroupProtocol].Value;
            NetworkAddress = m.Groups[GroupAddress].Value;
            UserName = m.Groups[GroupUserName].Value;
            Password = m.Groups[GroupPassword].Value;
            Path = m.Groups[GroupPath].Value;

            IpAddress = null;
            Port = null;

            var ipAddressString = NetworkAddress;
            if (!string.IsNullOrEmpty(NetworkAddress))
            {
                var addressParts = NetworkAddress.Split(PortSeparator);
                if (addressParts.Length == 2 && int.TryParse(addressParts[1], out var port))
                {
                    ipAddressString = addressParts[0];
                    Port = port;
                }
            }

            if (IPAddress.TryParse(ipAddressString, out var ipAddress))
            {
                IpAddress = ipAddress;
            }

            this.connectionString = connectionString;
        }
        else
        {
            this.connectionString = string.Empty;
        }
    }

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

    public override string ToString()
    {
        return connectionString;
    }
}
