/*
 * Holds a user's name, email and new-user flag; the strings start empty instead of null.
 */
namespace MIDAVO.Digital.Mobile.Core.Service.Auth;

public class OAuthUserInfo
{
    public bool IsNewUser { get; set; } = false;

    public string FirstName { get; set; } = string.Empty;

    public string LastName { get; set; } = string.Empty;

    public string EmailAddress { get; set; } = string.Empty;
}
