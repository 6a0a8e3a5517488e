// Stand-in for the video-management server, which is not part of this project. It serves what the
// VRM auth plug-in service calls before signing in: VersionInformationService on net.tcp 5392 and
// the token endpoint on HTTPS 5422. Settings are in ServerStub.exe.config.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using Ixdalin.Vms.Shared.WebServices.Contracts.VersionInformation;
using Newtonsoft.Json;

namespace ServerStub
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    internal class VersionInformationService : IVersionInformationService
    {
        private readonly Version serverVersion;

        public VersionInformationService(Version serverVersion)
        {
            this.serverVersion = serverVersion;
        }

        public Version GetServerVersion()
        {
            Console.WriteLine($"VersionInformationService: server version {this.serverVersion} asked for");
            return this.serverVersion;
        }

        public Version GetVersion() => ServiceVersions.VersionInformationCurrentVersion;
    }

    internal static class Program
    {
        private const string TokenExchangeGrant = "urn:ietf:params:oauth:grant-type:token-exchange";

        private static Dictionary<string, string> acceptedTokens;
        private static X509Certificate2 certificate;

        private static void Main()
        {
            var settings = ConfigurationManager.AppSettings;
            var address = settings["ListenAddress"];
            acceptedTokens = settings["AcceptedTokens"].Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(pair => pair.Split(new[] { '=' }, 2))
                .ToDictionary(pair => pair[0], pair => pair[1]);
            certificate = new X509Certificate2(settings["CertificateFile"], settings["CertificatePassword"]);

            var host = new ServiceHost(new VersionInformationService(Version.Parse(settings["ServerVersion"])));
            host.AddServiceEndpoint(typeof(IVersionInformationService), new NetTcpBinding(SecurityMode.None),
                $"net.tcp://{address}:5392/GARTEVO/VersionInformationService");
            host.Open();
            Console.WriteLine($"VersionInformationService on net.tcp://{address}:5392/GARTEVO/VersionInformationService, version {settings["ServerVersion"]}");

            var listener = new TcpListener(IPAddress.Parse(address), 5422);
            listener.Start();
            Console.WriteLine($"Token endpoint on https://{address}:5422/connect/token");
            while (true)
            {
                var client = listener.AcceptTcpClient();
                Task.Run(() => Serve(client));
            }
        }

        private static void Serve(TcpClient client)
        {
            using (client)
            using (var tls = new SslStream(client.GetStream()))
            {
                try
                {
                    tls.AuthenticateAsServer(certificate);
                    var (status, body) = Answer(tls);
                    var payload = Encoding.UTF8.GetBytes(body);
                    var head = $"HTTP/1.1 {status}\r\nContent-Type: application/json\r\nContent-Length: {payload.Length}\r\nConnection: close\r\n\r\n";
                    tls.Write(Encoding.ASCII.GetBytes(head));
                    tls.Write(payload);
                }
                catch (Exception ex) when (ex is IOException || ex is System.Security.Authentication.AuthenticationException)
                {
                    Console.WriteLine("Token endpoint: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Reads one request and gives the status line and JSON body of the answer.
        /// </summary>
        private static (string, string) Answer(Stream stream)
        {
            var headers = new List<string>();
            for (var line = ReadLine(stream); line.Length > 0; line = ReadLine(stream))
            {
                headers.Add(line);
            }

            string Header(string name) => headers.Skip(1)
                .Where(h => h.StartsWith(name + ":", StringComparison.OrdinalIgnoreCase))
                .Select(h => h.Substring(name.Length + 1).Trim()).FirstOrDefault();

            if (string.Equals(Header("Expect"), "100-continue", StringComparison.OrdinalIgnoreCase))
            {
                var interim = Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n");
                stream.Write(interim, 0, interim.Length);
            }

            var content = new byte[int.Parse(Header("Content-Length") ?? "0")];
            for (var read = 0; read < content.Length;)
            {
                var count = stream.Read(content, read, content.Length - read);
                if (count == 0)
                {
                    throw new IOException("request body cut short");
                }

                read += count;
            }

            if (headers.Count == 0 || headers[0].Split(' ').Take(2).SequenceEqual(new[] { "POST", "/connect/token" }) == false)
            {
                return ("404 Not Found", "{\"error\":\"not_found\"}");
            }

            var form = HttpUtility.ParseQueryString(Encoding.UTF8.GetString(content));
            var subjectToken = form["subject_token"] ?? string.Empty;
            Console.WriteLine($"Token endpoint: {form["grant_type"]} from client {form["client_id"]}");
            // Only grant_type and subject_token are checked. The OAuth token-exchange grant also
            // requires subject_token_type in the request, but this stub ignores that field, so a
            // listed subject token is exchanged whatever type the client declares.
            if (form["grant_type"] != TokenExchangeGrant || !acceptedTokens.TryGetValue(subjectToken, out var accessToken))
            {
                Console.WriteLine("Token endpoint: refused");
                return ("400 Bad Request", "{\"error\":\"invalid_grant\"}");
            }

            Console.WriteLine("Token endpoint: exchanged");
            // The answer has only access_token and token_type. A token-exchange response must also
            // include issued_token_type, which this stub never sends.
            return ("200 OK", JsonConvert.SerializeObject(new { access_token = accessToken, token_type = "Bearer" }));
        }

        private static string ReadLine(Stream stream)
        {
            var line = new StringBuilder();
            for (var b = stream.ReadByte(); b >= 0 && b != '\n'; b = stream.ReadByte())
            {
                if (b != '\r')
                {
                    line.Append((char)b);
                }
            }

            return line.ToString();
        }
    }
}
