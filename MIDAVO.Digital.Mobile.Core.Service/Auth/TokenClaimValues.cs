namespace MIDAVO.Digital.Mobile.Core.Service.Auth;

/// <summary>
/// The claims of a sign-in's ID token that the app uses.
/// </summary>
public class TokenClaimValues
{
    public TokenClaimValues(string objectId, string givenName, string familyName, string email, string idp, string idpAccessToken)
    {
        ObjectId = objectId;
        GivenName = givenName;
        FamilyName = familyName;
        Email = email;
        Idp = idp;
        IdpAccessToken = idpAccessToken;
    }

    public string ObjectId { get; }

    public string GivenName { get; }

    public string FamilyName { get; }

    public string Email { get; }

    public string Idp { get; }

    public string IdpAccessToken { get; }
}
