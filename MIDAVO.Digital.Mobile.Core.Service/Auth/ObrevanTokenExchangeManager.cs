/*
 * Posts a form-encoded token-exchange request carrying the ID token to TokenUrl and returns the
 * access_token field of a successful JSON reply. It returns null without sending anything when the
 * ID token is null or empty. It also returns null when the server answers with a non-success
 * status.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace MIDAVO.Digital.Mobile.Core.Service.Auth;

/// <summary>
/// Swaps a B2C ID token for an access token from the Obrevan token endpoint.
/// </summary>
public class ObrevanTokenExchangeManager
{
    /// <summary>The token endpoint; the app sets it from IConfigurationService.ObrevanTokenUrl at start.</summary>
    public static string TokenUrl { get; set; } = "https://login.obrevan.com/connect/token";

    public async Task<string?> ExchangeTokenAsync(string idToken, CancellationToken cancellationToken)
    {
        string? accessToken = null;

        if (!string.IsNullOrEmpty(idToken))
        {
            // Url + Headers + Request Body
            var request = new HttpRequestMessage(HttpMethod.Post, TokenUrl);
            request.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
            request.Content = new FormUrlEncodedContent(new KeyValuePair<string, string>[]
            {
                new("client_id", "<obrevan-client-id>"),
                new("grant_type", "http://obrevan.net/oauth/token_exchange"),
                new("provider", "<obrevan-identity-provider>"),
                new("scope", "register:mobiles read:user handle:keys read:firmwares"),
                new("subject_token_type", "jwt"),
                new("subject_token", idToken),
                new("audience", "obrevan_api"),
                new("requested_token_type", "access_token"),
            });

            var httpClient = new HttpClient();
            // The cancellation token covers the send; the body read below doesn't take it.
            var response = await httpClient.SendAsync(request, cancellationToken);

            if (response.IsSuccessStatusCode)
            {
                var json = await response.Content.ReadAsStringAsync();
                var jObject = JObject.Parse(json);
                // A reply without access_token yields null from the cast; malformed JSON throws
                // from Parse and, like send failures, is not caught here.
                accessToken = (string)jObject["access_token"]!;
            }
        }

        return accessToken;
    }
}
