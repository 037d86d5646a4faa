/*
 * Decodes a JWT ID token with JwtSecurityTokenHandler and maps six of its claims into the
 * TokenClaimValues constructor, in the order oid, given_name, family_name, emails, idp,
 * idp_access_token. GetClaimValue routes each type: oid falls back to sub, emails may hold a JSON
 * array, and any other type takes the first matching claim. A missing claim becomes null.
 */
using CommunityToolkit.Diagnostics;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Security.Claims;

namespace MIDAVO.Digital.Mobile.Core.Service.Auth;

internal static class TokenReader
{
    private const string ClaimTypeOid = "oid";
    private const string ClaimTypeSub = "sub";
    private const string ClaimTypeGivenName = "given_name";
    private const string ClaimTypeFamilyName = "family_name";
    private const string ClaimTypeEmails = "emails";
    private const string ClaimTypeIdp = "idp";
    private const string ClaimTypeIdpAccessToken = "idp_access_token";

    public static TokenClaimValues Read(string token)
    {
        // A null, empty or whitespace token throws before parsing, and a token that isn't a
        // readable JWT throws from ReadJwtToken; neither is caught here.
        Guard.IsNotNullOrWhiteSpace(token, nameof(token));

        var tokenHandler = new JwtSecurityTokenHandler();
        var readJwtToken = tokenHandler.ReadJwtToken(token);
        var claims = readJwtToken.Claims.ToList();

        var values = new TokenClaimValues(GetClaimValue(claims, ClaimTypeOid),
            GetClaimValue(claims, ClaimTypeGivenName),
            GetClaimValue(claims, ClaimTypeFamilyName),
            GetClaimValue(claims, ClaimTypeEmails),
            GetClaimValue(claims, ClaimTypeIdp),
            GetClaimValue(claims, ClaimTypeIdpAccessToken)
        );

        return values;
    }

    private static string GetClaimValue(IEnumerable<Claim> claims, string claimType)
    {
        string result;

        if (ClaimTypeEmails.Equals(claimType))
        {
            result = GetEmailClaimValue(claims);
        }
        else if (ClaimTypeOid.Equals(claimType))
        {
            result = GetOidClaimValue(claims);
        }
        else
        {
            result = GetGenericClaimValue(claims, claimType);
        }

        return result;
    }

    private static string? GetGenericClaimValue(IEnumerable<Claim> claims, string claimType)
    {
        string? result = null;
        // Type comparison is exact and case-sensitive, and the first claim of that type wins when
        // several share it.
        var claim = claims.FirstOrDefault(x => claimType.Equals(x.Type));

        if (claim != null)
        {
            result = claim.Value;
        }

        return result;
    }

    private static string? GetOidClaimValue(IEnumerable<Claim> claims)
    {
        var result = GetGenericClaimValue(claims, ClaimTypeOid);

        // Empty counts as missing, so an empty oid also falls back to sub.
        if (string.IsNullOrEmpty(result))
        {
            result = GetGenericClaimValue(claims, ClaimTypeSub); // Fallback for federated users
        }

        return result;
    }

    private static string? GetEmailClaimValue(IEnumerable<Claim> claims)
    {
        string? result = null;

        var claim = claims.FirstOrDefault(x => ClaimTypeEmails.Equals(x.Type));

        if (claim != null)
        {
            try
            {
                // Read emails claim for mail address
                if (claim.Value.StartsWith("["))
                {
                    // Parse throws on malformed JSON; the catch below turns that into a null
                    // email.
                    var jArray = JArray.Parse(claim.Value);

                    if (jArray.Any())
                    {
                        if (jArray[0] is JValue jValue)
                        {
                            result = jValue.Value as string;
                        }
                    }
                }
                else
                {
                    result = claim.Value;
                }
            }
            catch (Exception)
            {
            }
        }

        return result;
    }
}
