using System;

namespace MIDAVO.Digital.Mobile.Core.Service.Auth;

/// <summary>
/// A sign-in step failed; the inner exception tells why.
/// </summary>
public class AuthenticationException : Exception
{
    public AuthenticationException(string message, Exception innerException) : base(message, innerException)
    {
    }
}
