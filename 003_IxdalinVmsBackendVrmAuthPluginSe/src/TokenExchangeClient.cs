/*
 * Exchanges a legacy token for a new access token by posting form-encoded grant parameters to an
 * authorization endpoint built from the server address, then reading access_token from the JSON
 * reply. ExchangeTokenAsync reports every outcome as a tuple, either true with the token or false
 * with a readable error message, so callers need no exception handling. All calls share one static
 * HttpClient. Its handler replaces the default server certificate check with
 * ValidateServerCertificate, which refuses name errors and then rebuilds the chain itself.
 */
namespace Ixdalin.Vms.Backend.VrmAuthPluginService.Service;

using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

internal class TokenExchangeClient
{
   /// <summary>
   /// Created once and shared by all calls, so connections are pooled rather than opened for each
   /// exchange.
   /// </summary>
   private static readonly HttpClient HttpClient = CreateHttpClient();

   private static HttpClient CreateHttpClient()
   {
      // Passing false means disposing the client would leave the handler undisposed; the client is
      // static and is never disposed here.
      return new HttpClient(CreateChainTrustHandler(), false);
   }

   /// <summary>
   /// Checking the inputs, building the URI, sending and parsing all happen in one try block, so
   /// any failure becomes a (false, message) result; Item2 holds the token only when Item1 is true.
   /// </summary>
   public static async Task<(bool, string)> ExchangeTokenAsync(
      string serverAddress,
      string legacyToken,
      CancellationToken cancellationToken)
   {
      if (string.IsNullOrWhiteSpace(serverAddress))
      {
         return (false, "Token exchange failed: server address is empty.");
      }

      if (string.IsNullOrWhiteSpace(legacyToken))
      {
         return (false, "Token exchange failed: legacy token is empty.");
      }

      try
      {
         // A template or server address that does not form a valid URI throws UriFormatException
         // here, which falls to the last catch and yields the 'unexpected error' message.
         var authorizationProviderUri = new UriBuilder(
                 string.Format(Constants.AuthorizationProviderUriTemplate, serverAddress))
             .Uri;

         using var response = await HttpClient.PostAsync(
             authorizationProviderUri,
             new FormUrlEncodedContent(GetTokenExchangeRequestParameters(legacyToken)),
             cancellationToken).ConfigureAwait(false);

         // Any non-2xx status, such as 400 or 401, stops here without reading the body, and the
         // message carries only the status name, e.g. 'Token exchange failed (Unauthorized)'.
         if (!response.IsSuccessStatusCode)
         {
            return (false, $"Token exchange failed ({response.StatusCode})");
         }

         var responseContent = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
         // An empty body or the literal null deserializes to null and is handled below; malformed
         // JSON or a top-level array throws a JsonException, which is caught further down.
         var jsonContent = JsonConvert.DeserializeObject<JObject>(responseContent);
         if (jsonContent == null)
         {
            return (false, "Token exchange response is empty or invalid JSON.");
         }

         // A missing property yields null, and a whitespace-only value is rejected the same way.
         var newAccessToken = jsonContent.Value<string>("access_token");
         if (string.IsNullOrWhiteSpace(newAccessToken))
         {
            return (false, "Token exchange response does not contain 'access_token'.");
         }

         return (true, newAccessToken);
      }
      catch (OperationCanceledException) when (cancellationToken.IsCancellationRequested)
      {
         return (false, "Token exchange request was canceled.");
      }
      catch (HttpRequestException ex)
      {
         return (false, $"Token exchange HTTP request failed: {ex.Message}");
      }
      catch (JsonException ex)
      {
         return (false, $"Token exchange response parsing failed: {ex.Message}");
      }
      catch (System.Exception ex)
      {
         return (false, $"Token exchange failed with unexpected error: {ex.Message}");
      }
   }

   /// <summary>
   /// Only the subject token varies between calls; the grant type, token type and client id come
   /// from fixed constants.
   /// </summary>
   private static Dictionary<string, string> GetTokenExchangeRequestParameters(string legacyToken)
   {
      return new Dictionary<string, string>
      {
         [Constants.GrantTypeKey] = Constants.GrantTypeValue,
         [Constants.SubjectTokenKey] = legacyToken,
         [Constants.SubjectTokenTypeKey] = Constants.SubjectTokenTypeValue,
         [Constants.ClientIdKey] = Constants.VrmPluginClientApplicationId
      };
   }

   /// <summary>
   /// The HttpClientHandler enables a certificate check which checks if the issuer is in the Trusted Root Certificate Authorities in the
   /// Windows Certificate Store by default. Currently, there is no such check possible with the GARTEVO-certificate which has been set as
   /// issuer. To fix the problem, the certificate callback is replaced. If a custom callback is provided, the handler accepts the server
   /// certificate if calling the callback returns true. This custom callback checks that the certificate was issued for the server's host
   /// name and that its certificate chain can be built.
   /// </summary>
   private static HttpClientHandler CreateChainTrustHandler()
   {
      return new HttpClientHandler { ServerCertificateCustomValidationCallback = ValidateServerCertificate };
   }

   /// <summary>
   /// Properly validates that the presented server certificate includes a proper certificate chain. If the certificate does not come from a
   /// well-known certificate authority (CA), it might not be trusted or might be expired or revoked. Whether a certificate is trusted is
   /// determined by the X509ChainPolicy (RevocationMode, TrustMode, VerificationFlags, etc.).
   /// </summary>
   private static bool ValidateServerCertificate(
      HttpRequestMessage requestMessage,
      X509Certificate2 certificate,
      X509Chain chain,
      SslPolicyErrors sslPolicyErrors)
   {
      // A certificate issued for another host is refused; chain errors are left to the check below.
      if (certificate == null || (sslPolicyErrors & ~SslPolicyErrors.RemoteCertificateChainErrors) != SslPolicyErrors.None)
      {
         return false;
      }

      // Example: the flags NameMismatch|ChainErrors (2|4 = 6) masked with ~4 leave 2, so that
      // certificate is refused above. ChainErrors alone (4) leaves 0 and reaches this separate
      // chain build, which ignores the chain passed in.
      using var newChain = new X509Chain();
      // Revocation lists are not consulted, so with this mode the revocation flag set next has no
      // effect on the result.
      newChain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
      newChain.ChainPolicy.RevocationFlag = X509RevocationFlag.EntireChain;

      // internally call X509Chain.build which returns true if a chain object is constructed that ends in a root CA and has no chain building
      // errors or false if the chain ends in a certificate with an error.
      // The check may result in a false negative if <see cref="Certificate2" /> instance was created by passing in the
      // public key and not the entire certificate.
      return newChain.Build(certificate);
   }
}
