/*
 * Decides where the app goes at startup: on appearing it tries a login through the session service
 * and opens the main screen when the result's Model is true, otherwise onboarding. A pending
 * digital-key notification, set through DigitalKeyNotificationFlag before the view appears, is
 * passed to the main screen as a JSON payload and then cleared. SaveInvitation separately turns
 * link data into an invitation for the session service.
 */
using System;
using System.Threading.Tasks;
using Newtonsoft.Json;
using MIDAVO.Digital.Ralvador.Mobile.Core.Infrastructure;
using MIDAVO.Digital.Mobile.Core.Models.Invitation;
using MIDAVO.Digital.Mobile.Core.Service.Session;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel;

#region using

#endregion

public class StartupViewModel : ViewModelBase
{
    readonly ISessionService _sessionService;

    public StartupViewModel(INavigationManager navigationManager, ISessionService sessionService) : base(
        navigationManager)
    {
        _sessionService = sessionService;
    }

    public bool DigitalKeyNotificationFlag { get; set; } = false;

    #region overrides

    public override async Task OnViewAppearingAsync()
    {
        await base.OnViewAppearingAsync();
        var result = await _sessionService.LoginAsync(true);
        
        if (result.Model)
        {
            // Stays null when no notification is pending, so the main screen opens without a
            // payload.
            string payload = null;

            if (DigitalKeyNotificationFlag)
            {
                Main.MainViewModel.Payload payloadModel = new Main.MainViewModel.Payload()
                    {DigitalKeyFlag = true};
                payload = JsonConvert.SerializeObject(payloadModel);
                // Cleared so that a later appearance does not send the digital-key payload again.
                DigitalKeyNotificationFlag = false;
            }
            await
                NavigationManager.NavigateToAsync<Main.MainViewModel>(payload: payload);
        }
        else
        {
            await
                NavigationManager
                    .NavigateToAsync<Onboarding.OnboardingViewModel>();
        }
    }

    #endregion

    #region invitations

    public void SaveInvitation(System.Collections.Generic.Dictionary<string, object> data)
    {
        // Any exception while parsing or saving is swallowed, and a null invitation is skipped, so
        // bad link data only means nothing is saved.
        try
        {
            InvitationModel invitation = Dashboard.BranchLinkHelper.InvitationFromPayload(data);
            if (invitation != null)
            {
                _sessionService?.SaveInvitation(invitation);
            }
        }
        catch (Exception)
        {
        }
    }

    #endregion
        
}
