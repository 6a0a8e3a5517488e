/*
 * Shared timeouts and ports, the lowest server version that uses the newer DataAccessService port,
 * and the form field names and values of an OAuth token-exchange request.
 */
using System;

namespace Ixdalin.Vms.Backend.VrmAuthPluginService.Service
{
    internal class Constants
    {
        public static readonly TimeSpan HttpRequestTimeout = TimeSpan.FromSeconds(10);
        /// <summary>
        /// Servers at or above 14.1.0 use DataAccessServicePort; see
        /// ServerVersionPortResolver.GetDataAccessPort.
        /// </summary>
        public static readonly Version CoreWcfMinServerVersion = new Version(14, 1, 0);
        public static readonly TimeSpan VersionInformationServiceTimeout = TimeSpan.FromSeconds(10);
        public const string VrmPluginClientApplicationId = "vrm-plugin";

        public const string GrantTypeKey = "grant_type";
        public const string GrantTypeValue = "urn:ietf:params:oauth:grant-type:token-exchange";
        public const string SubjectTokenKey = "subject_token";
        public const string SubjectTokenTypeKey = "subject_token_type";
        public const string SubjectTokenTypeValue = "urn:ietf:params:oauth:token-type:access_token";
        public const string ClientIdKey = "client_id";
        public const string AuthorizationProviderUriTemplate = "https://{0}:5422/connect/token";

        public const int VersionInformationServicePort = 5392;
        public const int DataAccessServicePort = 5393;
        /// <summary>
        /// The same number as VersionInformationServicePort.
        /// </summary>
        public const int DataAccessServiceLegacyPort = 5392;
    }
}
