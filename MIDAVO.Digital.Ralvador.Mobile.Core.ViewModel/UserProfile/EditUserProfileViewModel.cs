/*
 * Backs an edit-profile screen. The constructor copies the session user's fields into observable
 * properties, commands let the user edit them, pick a photo, change the password or delete the
 * account, and SaveAsync sends the edits to the user service. Saving works on a JSON round-trip
 * copy of the session user, so the session's object is replaced only when the service returns an
 * updated model. LocalImagePath starts equal to ProfileImageUrl, and comparing the two at save
 * time decides whether image bytes are sent. A successful or NotFound deletion ends in logout and
 * navigation to onboarding.
 */
namespace MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.UserProfile;

#region using

using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Newtonsoft.Json;
using System.Net;
using System.Threading.Tasks;
using MIDAVO.Digital.Ralvador.Mobile.Core.Infrastructure;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Onboarding;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Profile;
using MIDAVO.Digital.Mobile.Core.Localization.Resx;
using MIDAVO.Digital.Mobile.Core.Models;
using MIDAVO.Digital.Mobile.Core.Service;
using MIDAVO.Digital.Mobile.Core.Service.Analytics;
using MIDAVO.Digital.Mobile.Core.Service.Session;
using MIDAVO.Digital.Mobile.Core.Service.UI;
using MIDAVO.Digital.Mobile.Core.Service.Backend.User;
      
      
#endregion

public partial class EditUserProfileViewModel : ViewModel
{
    public static readonly string MsgUpdateImage = "EditUserProfileViewModel.MsgUpdateImage";

    readonly IAnalyticsService _analyticsService;

    readonly IDialogs _dialogs;
    readonly ISessionService _sessionService;

    readonly IUserService _userService;

    /// <summary>
    /// Image to show and upload; it equals ProfileImageUrl until a photo is picked.
    /// </summary>
    [ObservableProperty] string _localImagePath;

    [ObservableProperty] string _city;

    [ObservableProperty] string _firstName;

    [ObservableProperty] string _email;

    [ObservableProperty] string _lastName;

    [ObservableProperty] string _phone;

    [ObservableProperty] string _postalCode;

    [ObservableProperty] string _profileImageUrl;

    [ObservableProperty] string _street;

    [ObservableProperty] string _streetNumber;

    public EditUserProfileViewModel(ISessionService sessionService,
                                    IUserService userService,
                                    IAnalyticsService analyticsService,
                                    IDialogs dialogs)
    {
        _analyticsService = analyticsService;
        _dialogs = dialogs;
        _sessionService = sessionService;
        _userService = userService;

        // Without a session user every field stays null, including LocalImagePath.
        UserModel user = sessionService?.Session?.User;
        if (user is not null)
        {
            _city = user.City;
            _email = user.EmailAddress;
            _firstName = user.FirstName;
            _lastName = user.LastName;
            _phone = user.PhoneNumber;
            _postalCode = user.PostalCode;
            _street = user.Street;
            _streetNumber = user.HouseNumber;
            // An absent URL becomes an empty string, so an unchanged photo later takes the
            // empty-path branch of SaveAsync.
            _profileImageUrl = user.ImageUrl ?? string.Empty;
        }

        // Backing fields are set directly, so construction raises no property-change
        // notifications.
        _localImagePath = _profileImageUrl;
    }

    #region properties

    public string LocProfile => Strings.Profile;
    public string LocName => Strings.Name;
    public string LocContact => Strings.Contact;
    public string LocSave => Strings.SaveChanges;

    public string LocFirstName => Strings.FirstName;
    public string LocLastName => Strings.LastName;
    public string LocStreet => Strings.Street;
    public string LocHouseNumber => Strings.HouseNumber;
    public string LocPostalCode => Strings.PostalCode;
    public string LocCity => Strings.City;
    public string LocPhone => Strings.Phone;
    public string LocChangePassword => Strings.ChangePassword;
    public string LocDeleteAccount => Strings.edit_user_profile_delete_account;

    public int MaxLengthFirstName => Constants.MaxLengthFirstName;
    public int MaxLengthLastName => Constants.MaxLengthLastName;
    public int MaxLengthStreet => Constants.MaxLengthStreet;
    public int MaxLengthStreetNumber => Constants.MaxLengthStreetNumber;
    public int MaxLengthPostalCode => Constants.MaxLengthPostalCode;
    public int MaxLengthCity => Constants.MaxLengthCity;
    public int MaxLengthPhone => Constants.MaxLengthPhone;

    public bool IsUserLoggedIn => _sessionService.UserIsLoggedIn;

    [RelayCommand]
    public async Task ChangePasswordAsync()
    {
        await NavigationManager.NavigateToAsync<ChangePasswordViewModel>();
    }

    [RelayCommand]
    public async Task DeleteAccountAsync()
    {
        // Nothing is sent unless the user confirms.
        bool confirmation = await _dialogs.ConfirmAsync(Strings.edit_user_profile_delete_account, Strings.edit_user_profile_delete_account_msg_01, Strings.Delete, Strings.Cancel);
        if (confirmation)
        {
            var session = _sessionService?.Session;
            UserModel user = session?.User;
            if (session is null || user is null)
                return;
                
            _dialogs.ShowLoading();
            HttpServiceResult<bool> deleteResult = await _userService.DeleteUserAsync(user.AzureId);
            _dialogs.HideLoading();

            // OK and NotFound both log out and open onboarding; Forbidden shows a fixed message;
            // BadRequest and InternalServerError show the service's message; any other status
            // leaves the screen unchanged.
            if (deleteResult.HttpStatusCode == HttpStatusCode.OK)
            {
                await LogoutAsync();
            }
            else if (deleteResult.HttpStatusCode == HttpStatusCode.Forbidden)
            {
                _dialogs.Alert(Strings.edit_user_profile_delete_account_msg_02);
            }
            else if (deleteResult.HttpStatusCode == HttpStatusCode.NotFound)
            {
                await LogoutAsync();
            }
            else if (deleteResult.HttpStatusCode == HttpStatusCode.BadRequest)
            {
                _dialogs.Alert(deleteResult.Message);
            }
            else if (deleteResult.HttpStatusCode == HttpStatusCode.InternalServerError)
            {
                _dialogs.Alert(deleteResult.Message);
            }
        }
    }

    [RelayCommand]
    public async Task PickPhotoAsync()
    {
        var path = await PhotoPicker.Pick(true);

        // A null path means no photo was chosen, so the previous image stays.
        if (path is null)
            return;

        LocalImagePath = path;
    }

    [RelayCommand]
    public async Task SaveAsync()
    {
        // Only first and last name are required; the other fields may be empty or null.
        if (string.IsNullOrEmpty(FirstName) || string.IsNullOrEmpty(LastName))
        {
            _dialogs.Toast("Please enter your first name and your last name.");
            return;
        }

        var session = _sessionService?.Session;
        UserModel user = session?.User;
        if (session is null || user is null)
            return;

        // Starts with a null model, so an exception thrown before any service call counts as
        // failure and carries its message.
        ServiceResult<UserModel> sResUpdateUser = new (null);

        try
        {
            _dialogs.ShowLoading();

            //Create Clone of current user to commit or reject changes
            var serializedObject = JsonConvert.SerializeObject(user);
            // Edits go to this copy, so a failed update leaves the session user untouched.
            var userModified = JsonConvert.DeserializeObject<UserModel>(serializedObject);

            //Modify cloned user
            if (userModified is not null)
            {
                userModified.FirstName = FirstName;
                userModified.LastName = LastName;
                userModified.Street = Street;
                userModified.HouseNumber = StreetNumber;
                userModified.PostalCode = PostalCode;
                userModified.City = City;
                userModified.PhoneNumber = Phone;
            }

            // Empty path: update with an empty byte array. Path differing from ProfileImageUrl,
            // such as a file just picked, read its bytes, or an empty array if reading yields
            // null. Path equal to the stored URL: update without image data.
            if (string.IsNullOrEmpty(LocalImagePath))
            {
                sResUpdateUser = await _userService.UpdateUser(userModified, new byte[] { });
            }
            else if (LocalImagePath is not null && !string.Equals(LocalImagePath, ProfileImageUrl))
            {
                byte[] imageBytes = PhotoPicker.BytesFromImage (LocalImagePath) ?? new byte[] { };
                sResUpdateUser = await _userService.UpdateUser(userModified, imageBytes);
            }
            else
            {
                sResUpdateUser = await _userService.UpdateUser(userModified);
            }
        }
        catch (System.Exception exception)
        {
            // The exception text becomes the toast shown below.
            sResUpdateUser.Message = exception.Message;
        }
        finally
        {
            // In finally so the loading indicator closes even when the update throws.
            _dialogs.HideLoading();
        }

        // Success is judged only by a non-null returned model.
        bool success = sResUpdateUser.Model != null;

        if (success)
        {
            // The only place the session user changes; the screen then closes.
            session.UpdateUser(sResUpdateUser.Model);
            await NavigationManager.PopAsync();
        }
        else
        {
            base.Toast(sResUpdateUser.Message, true);
        }
    }
    #endregion

    #region overrides

    public override async Task OnViewAppearingAsync()
    {
        await base.OnViewAppearingAsync();
        // Recorded on every appearance of the view, not just the first.
        _analyticsService.TrackEventPageView("User Profile", "Edit User Profile");
    }

    #endregion

    #region functions
    /// <summary>
    /// Waits for the session logout before navigating to onboarding.
    /// </summary>
    private async Task LogoutAsync()
    {
        await _sessionService.LogoutAsync();
        await
            NavigationManager
                .NavigateToAsync<OnboardingViewModel>();
    }

    #endregion
}
