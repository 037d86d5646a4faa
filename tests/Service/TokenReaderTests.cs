/*
 * Checks TokenReader.Read, which takes claim values out of an id token. The tests build unsigned
 * JWTs with the chosen claims and check which claims are read and what the fallbacks are.
 */
using System;
using System.IdentityModel.Tokens.Jwt;
using MIDAVO.Digital.Mobile.Core.Service.Auth;
using Xunit;

namespace Ralvador.Tests.Service;

public class TokenReaderTests
{
    /// <summary>
    /// An unsigned token with a default header; only the payload matters here.
    /// </summary>
    private static string Token(JwtPayload payload) => new JwtSecurityTokenHandler().WriteToken(new JwtSecurityToken(new JwtHeader(), payload));

    [Fact]
    public void Read_takes_the_claims_of_the_id_token()
    {
        // Here emails is a JSON array as text; only its first address is used.
        var values = TokenReader.Read(Token(new JwtPayload
        {
            { "oid", "o-1" }, { "sub", "s-1" }, { "given_name", "Ada" }, { "family_name", "Lovelace" },
            { "emails", "[\"ada@example.org\",\"b@example.org\"]" }, { "idp", "google.com" }, { "idp_access_token", "t" }
        }));

        Assert.Equal("o-1", values.ObjectId);
        Assert.Equal("Ada", values.GivenName);
        Assert.Equal("Lovelace", values.FamilyName);
        Assert.Equal("ada@example.org", values.Email);
        Assert.Equal("google.com", values.Idp);
        Assert.Equal("t", values.IdpAccessToken);
    }

    [Fact]
    public void Read_uses_sub_without_oid_and_a_plain_email()
    {
        var values = TokenReader.Read(Token(new JwtPayload { { "sub", "s-1" }, { "emails", "ada@example.org" } }));

        // Without oid, sub is taken as the object id.
        Assert.Equal("s-1", values.ObjectId);
        // A plain string in emails is used as the address as it stands.
        Assert.Equal("ada@example.org", values.Email);
        Assert.Null(values.GivenName);
        // Whitespace is not a token; ThrowsAny also accepts exceptions derived from
        // ArgumentException.
        Assert.ThrowsAny<ArgumentException>(() => TokenReader.Read(" "));
    }
}
