/*
 * Signs users in against Azure AD B2C through MSAL and turns the returned ID token into claim
 * values via TokenReader. The constructor builds one public client bound to the sign-up/sign-in
 * authority. AcquireToken runs the interactive flow and switches to the password-reset flow when
 * B2C reports that choice. AcquireTokenSilent reuses a cached account and otherwise falls back to
 * AcquireToken; the interactive UI call itself is left to a platform subclass.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Diagnostics;
using Microsoft.Identity.Client;
using Newtonsoft.Json.Linq;
using MIDAVO.Digital.Mobile.Core.Service.Analytics;
using MIDAVO.Digital.Mobile.Core.Service.Configuration;

namespace MIDAVO.Digital.Mobile.Core.Service.Auth;

public abstract class B2CTokenProviderBase : IOAuthService
{
    private readonly IConfigurationService _configurationService;

    private readonly IAnalyticsService _analyticsService;

    protected readonly IPublicClientApplication PublicClientApplication;
    
    private readonly string _authorityPasswordReset;
    private readonly string _authoritySignUpSignIn;

    protected B2CTokenProviderBase(IConfigurationService configurationService, IAnalyticsService analyticsService)
    {
        _configurationService = configurationService;
        _analyticsService = analyticsService;

        _authoritySignUpSignIn = $"{configurationService.B2CAuthority}/{configurationService.B2CUserFlowSignUpSignIn}";
        _authorityPasswordReset = $"{configurationService.B2CAuthority}/{configurationService.B2CUserFlowPasswordReset}";

        PublicClientApplication = PublicClientApplicationBuilder.Create(configurationService.B2CClientId)
            .WithB2CAuthority(_authoritySignUpSignIn)
            .WithIosKeychainSecurityGroup("com.microsoft.adalcache")
            .WithRedirectUri($"msal{configurationService.B2CClientId}://auth")
            .Build();
    }

    /// <summary>
    /// See https://aka.ms/msal-net-invoke-ui-interactive
    /// </summary>
    public async Task<ServiceResult<TokenClaimValues>> AcquireToken()
    {
        // Starts with a null value and no message, which is what callers get for a null auth
        // result or any MSAL error other than the reset code.
        var result = new ServiceResult<TokenClaimValues>(null);

        MsalException? msalException = null;
        var scopes = new[] { string.Empty };

        try
        {
            var authResult = await AcquireTokenInteractiveOnPlatformAsync(scopes, _authoritySignUpSignIn, Prompt.ForceLogin);

            if (authResult != null)
            {
                var values = TokenReader.Read(authResult.IdToken);
                result = new ServiceResult<TokenClaimValues>(values);
            }
        }
        catch (MsalException exception)
        {
            // AADB2C90118: User chose to reset password
            msalException = exception;
        }
        catch (Exception exception)
        {
            var message = "B2C sign up/sign in failed.";
            _analyticsService.TrackError(new AuthenticationException(message, exception));

            // Non-MSAL failures, including a token that TokenReader can't parse, are reported to
            // analytics and their text returned in Message.
            result.Message = exception.Message;
        }

        if (msalException != null && !string.IsNullOrEmpty(msalException.Message))
        {
            var message = msalException.Message;

            // Only this code starts a second interactive flow, at the reset authority; any other
            // MSAL error, including AADB2C99002, leaves the empty result.
            if (message.Contains("AADB2C90118"))
            {
                // ACCOUNT PASSWORD RESET
                try
                {
                    // https://docs.microsoft.com/en-us/azure/active-directory-b2c/troubleshoot-with-webviews#android-webview-broken-when-handling-back-redirect-from-b2c-service
                    await Task.Delay(TimeSpan.FromSeconds(1));

                    // b2c_1_password_reset user flow is directed linked to the app and doesn't need request to send login_hint
                    var authResult = await AcquireTokenInteractiveOnPlatformAsync(scopes, _authorityPasswordReset, Prompt.SelectAccount);

                    var values = TokenReader.Read(authResult.IdToken);
                    result = new ServiceResult<TokenClaimValues>(values);
                }
                catch (Exception exception)
                {
                    _analyticsService.TrackError(new AuthenticationException("B2C password reset failed.", exception));

                    result.Message = exception.Message;
                }
            }
            else if (message.Contains("AADB2C99002"))
            {
                // B2C FORGOT PASSWORD is not set on Portal
            }
        }

        return result;
    }

    public async Task<ServiceResult<TokenClaimValues>> AcquireTokenSilent(string azureObjectId)
    {
        ServiceResult<TokenClaimValues>? result = null;

        var accounts = await PublicClientApplication.GetAccountsAsync();
        var currentAccount = accounts.FirstOrDefault(x => x.HomeAccountId.ObjectId.StartsWith(azureObjectId));

        if (currentAccount != null)
        {
            var scopes = new[] { string.Empty };
            // Takes the text after the id plus one more character as the user-flow name: ObjectId
            // "1234-flowA" with id "1234" gives "flowA", and the silent call then targets that
            // flow's authority.
            var policy = currentAccount.HomeAccountId.ObjectId[(azureObjectId.Length + 1)..];

            var authority = $"{_configurationService.B2CAuthority}/{policy}";

            // Exceptions from this call or from TokenReader are not caught here and reach the
            // caller.
            var authResult = await PublicClientApplication.AcquireTokenSilent(scopes, currentAccount)
                .WithB2CAuthority(authority)
                .ExecuteAsync();

            if (authResult != null)
            {
                var values = TokenReader.Read(authResult.IdToken);
                result = new ServiceResult<TokenClaimValues>(values);
            }
        }

        // Only a missing cached account or a null silent result leads to the interactive sign-in.
        result ??= await AcquireToken();

        return result;
    }

    public async Task ClearTokenCacheAsync()
    {
        var accounts = (await PublicClientApplication.GetAccountsAsync()).ToList();

        // Removes one account at a time and re-reads the cache after each removal, ending only
        // when the cache reports no accounts.
        while (accounts.Any())
        {
            await PublicClientApplication.RemoveAsync(accounts.First());
            accounts = (await PublicClientApplication.GetAccountsAsync()).ToList();
        }
    }

    /// <summary>
    /// AcquireToken calls this first with the sign-in authority and ForceLogin, then, for a reset,
    /// with the reset authority and SelectAccount.
    /// </summary>
    protected abstract Task<AuthenticationResult> AcquireTokenInteractiveOnPlatformAsync(
        System.Collections.Generic.IEnumerable<string> scopes, string authority, Prompt prompt);
}
