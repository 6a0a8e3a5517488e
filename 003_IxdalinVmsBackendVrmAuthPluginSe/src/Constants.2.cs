namespace Ixdalin.Vms.Backend.VrmAuthPluginService.Service;
using System;

internal class Constants
{
    public static readonly TimeSpan HttpRequestTimeout = TimeSpan.FromSeconds(10);
    public const string VrmPluginClientApplicationId = "vrm-plugin";

    public const string GrantTypeKey = "grant_type";
    public const string GrantTypeValue = "urn:ietf:params:oauth:grant-type:token-exchange";

    public const string SubjectTokenKey = "subject_token";
    public const string SubjectTokenTypeKey = "subject_token_type";
    public const string SubjectTokenTypeValue = "urn:ietf:params:oauth:token-type:access_token";

    public const string ClientIdKey = "client_id";

    public const string AuthorizationProviderUriTemplate = "https://{0}:5422/connect/token";
}
