/*
 * Maps a server address to its DataAccessService port. It asks the server for its version once and
 * caches the port in a static, thread-safe dictionary shared by all instances. Invalidate removes
 * an entry so that the next ResolveDataAccessPort queries the version again.
 */
using System;
using System.Collections.Concurrent;
using log4net;

namespace Ixdalin.Vms.Backend.VrmAuthPluginService.Service
{
    public class ServerVersionPortResolver : IServerVersionPortResolver
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ServerVersionPortResolver));
        /// <summary>
        /// Keys are compared case-insensitively, so SRV1 and srv1 share one entry.
        /// </summary>
        private static readonly ConcurrentDictionary<string, int> PortCache = new ConcurrentDictionary<string, int>(StringComparer.OrdinalIgnoreCase);

        private readonly IVersionInformationServiceClient versionInformationServiceClient;

        public ServerVersionPortResolver()
            : this(new VersionInformationServiceClient())
        {
        }

        public ServerVersionPortResolver(IVersionInformationServiceClient versionInformationServiceClient)
        {
            this.versionInformationServiceClient = versionInformationServiceClient ?? throw new ArgumentNullException(nameof(versionInformationServiceClient));
        }

        public int? ResolveDataAccessPort(string serverAddress)
        {
            if (PortCache.TryGetValue(serverAddress, out var cachedPort))
            {
                return cachedPort;
            }

            var serverVersion = this.versionInformationServiceClient.GetServerVersion(serverAddress);
            // Failed lookups are not cached, so every call for an unreachable server queries
            // again.
            if (serverVersion == null)
            {
                Logger.WarnFormat(
                    "Server Address:{0} - Server version could not be determined; the server is " +
                    "treated as not reachable.",
                    serverAddress);
                return null;
            }

            var port = GetDataAccessPort(serverVersion);
            // If another thread cached the address first, its entry is kept, and this call still
            // returns its own computed port.
            PortCache.TryAdd(serverAddress, port);

            Logger.InfoFormat("Server Address:{0} - Server version '{1}' resolved to DataAccessService port {2}.", serverAddress, serverVersion, port);
            return port;
        }

        public void Invalidate(string serverAddress)
        {
            if (PortCache.TryRemove(serverAddress, out var removedPort))
            {
                Logger.InfoFormat("Server Address:{0} - Discarded cached DataAccessService port {1}; the server version will be queried again on the next connection.", serverAddress, removedPort);
            }
        }

        /// <summary>
        /// Examples: 14.0.9 gives 5392, while 14.1.0 and 15.0.0 give 5393. A two-part version such
        /// as 14.1 gives 5392, because System.Version treats a missing build number as lower than
        /// 0.
        /// </summary>
        public static int GetDataAccessPort(Version serverVersion)
        {
            if (serverVersion == null)
            {
                throw new ArgumentNullException(nameof(serverVersion));
            }

            // CoreWCF/net48 (port 5393) is used only by version 14.1 and later. Everything else stays on the .NET framework port (5392).
            return serverVersion >= Constants.CoreWcfMinServerVersion ? Constants.DataAccessServicePort : Constants.DataAccessServiceLegacyPort;
        }
    }
}
