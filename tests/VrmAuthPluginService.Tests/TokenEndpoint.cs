using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;

namespace VrmAuthPluginService.Tests
{
    /// <summary>
    /// A token endpoint on https://127.0.0.1:5422 that gives an access token for any request. Its
    /// certificate (localhost.pfx) names localhost only and is trusted while the endpoint runs: in
    /// the store that X509Chain reads, and in the one that Mono checks the handshake against, where
    /// its file is named by the OpenSSL hash of its subject.
    /// </summary>
    public sealed class TokenEndpoint : IDisposable
    {
        private readonly X509Certificate2 certificate = new X509Certificate2(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "localhost.pfx"), string.Empty);
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 5422);
        private readonly X509Store trust = new X509Store(StoreName.Root, StoreLocation.CurrentUser);
        private readonly string handshakeTrust = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ".mono", "new-certs", "Trust", "ce275665.0");

        public TokenEndpoint()
        {
            trust.Open(OpenFlags.ReadWrite);
            trust.Add(certificate);
            Directory.CreateDirectory(Path.GetDirectoryName(handshakeTrust));
            File.WriteAllText(handshakeTrust, "-----BEGIN CERTIFICATE-----\n" + Convert.ToBase64String(certificate.RawData, Base64FormattingOptions.InsertLineBreaks) + "\n-----END CERTIFICATE-----\n");
            listener.Start();
            Task.Run(Serve);
        }

        private async Task Serve()
        {
            using (var client = await listener.AcceptTcpClientAsync())
            using (var tls = new SslStream(client.GetStream()))
            {
                try
                {
                    tls.AuthenticateAsServer(certificate);
                    var reader = new StreamReader(tls, Encoding.ASCII);
                    var length = 0;
                    for (var line = reader.ReadLine(); !string.IsNullOrEmpty(line); line = reader.ReadLine())
                    {
                        if (line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
                        {
                            length = int.Parse(line.Substring(15).Trim());
                        }
                    }

                    reader.ReadBlock(new char[length], 0, length);
                    const string body = "{\"access_token\":\"access\"}";
                    var answer = $"HTTP/1.1 200 OK\r\nContent-Type: application/json\r\nContent-Length: {body.Length}\r\nConnection: close\r\n\r\n{body}";
                    tls.Write(Encoding.ASCII.GetBytes(answer));
                }
                catch (Exception ex) when (ex is IOException || ex is System.Security.Authentication.AuthenticationException)
                {
                    // The client refused the certificate.
                }
            }
        }

        public void Dispose()
        {
            listener.Stop();
            trust.Remove(certificate);
            File.Delete(handshakeTrust);
            trust.Close();
        }
    }
}
