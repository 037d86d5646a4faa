/*
 * Turns invitation payloads into invitation data and redeems invitations for the current user.
 * InvitationFromPayload prefers a base64 JSON block and otherwise falls back to a GUID read from a
 * link entry through GuidFromPayload and GuidFromLink; all three return null instead of throwing.
 * AcceptInvitation sends a GUID to the invited-user service and keeps a loading indicator up for
 * at least four seconds. It then alerts on failure results or reloads the session's cars on
 * success, and it ends by resetting the saved invitation and hiding the indicator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using MIDAVO.Digital.Mobile.Core.Localization.Resx;
using MIDAVO.Digital.Mobile.Core.Models;
using MIDAVO.Digital.Mobile.Core.Models.Invitation;
using MIDAVO.Digital.Mobile.Core.Service.Backend.InvitedUsers;
using MIDAVO.Digital.Mobile.Core.Service.Session;
using MIDAVO.Digital.Mobile.Core.Service.UI;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Dashboard
{
    /// <summary>
    /// This class is used to group together all methods to retrieve and present branch link data
    /// </summary>
    public class BranchLinkHelper
    {
        #region Member

        private readonly IDialogs _dialogs;

        private readonly IInvitedUserService _invitedUserService;

        private readonly ISessionService _sessionService;

        private readonly UserModel _user;

        #endregion

        /// <summary>
        /// The user given here is sent with every AcceptInvitation call; the session service may be
        /// null, and AcceptInvitation guards each use of it.
        /// </summary>
        public BranchLinkHelper(IInvitedUserService invitedUserService, ISessionService sessionService, IDialogs dialogs,
                                UserModel user)
        {
            _invitedUserService = invitedUserService;
            _sessionService     = sessionService;
            _dialogs            = dialogs;
            _user               = user;
        }

        /// <summary>
        /// This method will accept an invitation and update the session accordingly
        /// </summary>
        public async Task AcceptInvitation(Guid guid)
        {
            // An empty GUID makes the method do nothing: no indicator, no service call and no
            // reset of the saved invitation.
            if (guid != Guid.Empty)
            {
                try
                {
                    var dtStart = DateTime.Now;
                    _dialogs.ShowLoading(Strings.CarIsBeingAdded);

                    var sResult = await _invitedUserService.AcceptInvitation(_user, guid);
                    var dtEnd   = DateTime.Now;
                    var delta   = dtEnd - dtStart;
                    // Pads the wait so the indicator stays at least four seconds: a call that
                    // returned after 1.5 seconds is followed by a 2.5-second delay, while a
                    // 5-second call adds none.
                    if (delta < TimeSpan.FromSeconds(4))
                    {
                        await Task.Delay(TimeSpan.FromSeconds(4) - delta);
                    }

                    // Result values not listed here pass silently, and the finally block still
                    // hides the indicator.
                    switch (sResult.Model)
                    {
                        // Failure cases hide the indicator before the alert and wait for the user
                        // to dismiss it before the finally block runs.
                        case InvitationResult.NetworkError:
                            _dialogs.HideLoading();
                            await Acr.UserDialogs.UserDialogs.Instance.AlertAsync(Strings.AcceptInvitationNetworkError,
                                                                                  Strings.RalvadorInvitation);

                            break;
                        // On success the indicator stays up while the cars are reloaded, and is
                        // hidden only in the finally block.
                        case InvitationResult.Ok:
                            if (_sessionService != null)
                            {
                                await _sessionService.LoadCarsAsync(true);
                            }

                            break;
                        case InvitationResult.InvalidLink:
                            _dialogs.HideLoading();
                            await Acr.UserDialogs.UserDialogs.Instance.AlertAsync(Strings.AcceptInvitationInvalid,
                                                                                  Strings.RalvadorInvitation);

                            break;
                        case InvitationResult.AlreadyOwner:
                            _dialogs.HideLoading();
                            await Acr.UserDialogs.UserDialogs.Instance.AlertAsync(Strings.AcceptInvitationAlreadyOwner,
                                                                                  Strings.RalvadorInvitation);

                            break;
                    }
                }
                catch (Exception)
                {
                    // ignored
                }
                finally
                {
                    // Runs for every outcome, including a swallowed exception, so SaveInvitation
                    // gets null whether or not accepting succeeded; after a failure alert
                    // HideLoading runs a second time here.
                    _sessionService?.SaveInvitation(null);
                    _dialogs.HideLoading();
                }
            }
        }

        /// <summary>
        /// This method will retrieve an <see cref="InvitationModel"/> or null from a dictionary payload
        /// </summary>
        public static InvitationModel? InvitationFromPayload(Dictionary<string, object>? data)
        {
            InvitationModel? invitation = null;
            if (data != null && data.Any())
            {
                // When this key is present it decides alone: if decoding fails, the link entry is
                // not tried.
                if (data.ContainsKey("invitation_information"))
                {
                    try
                    {
                        JObject? invObj = null;
                        // The value must be a string holding base64 of UTF-8 JSON; any other type,
                        // or an empty string, leaves invObj null and the result null.
                        var      infoBase64Str = data["invitation_information"] as string;
                        if (!string.IsNullOrEmpty(infoBase64Str))
                        {
                            var bytes   = Convert.FromBase64String(infoBase64Str);
                            var infoStr = Encoding.UTF8.GetString(bytes);
                            // Bad base64 or malformed JSON throws here and is caught below, so the
                            // method returns null.
                            invObj = JObject.Parse(infoStr);
                        }

                        // The JSON needs a "type" property, and the deserialized model must also
                        // pass IsValid before it is returned.
                        if (invObj != null && invObj.ContainsKey("type"))
                        {
                            var inv = invObj.ToObject<InvitationModel>();
                            if (inv != null && inv.IsValid())
                            {
                                invitation = inv;
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // ignored
                    }
                }
                else
                {
                    // Without the invitation_information key, a GUID from the link entry becomes a
                    // Legacy invitation whose other fields are all null.
                    var guidModel = GuidFromPayload(data);
                    if (guidModel.HasValue)
                    {
                        invitation = new InvitationModel(guidModel.Value, InvitationType.Legacy, null, null, null, null, null, null);
                    }
                }
            }

            return invitation;
        }

        /// <summary>
        /// This method will retrieve a <see cref="Guid"/> from a link or null
        /// </summary>
        public static Guid? GuidFromLink(string? link)
        {
            Guid? guid = null;
            if (!string.IsNullOrEmpty(link))
            {
                try
                {
                    // Only the last '/'-separated segment is parsed, so for "a/b/<guid>" the third
                    // part is used; a link without any '/' gives one part and returns null.
                    var splits = link.Split('/');
                    if (splits.Length > 1)
                    {
                        var possibleGuidString = splits[^1];
                        // A last segment that is not a GUID, including the empty one after a
                        // trailing slash, makes Parse throw, which is caught and leaves the result
                        // null.
                        guid = Guid.Parse(possibleGuidString);
                    }
                }
                catch (Exception)
                {
                    // ignored
                }
            }

            return guid;
        }

        /// <summary>
        /// This method will retrieve a guid from a dictionary payload
        /// </summary>
        private static Guid? GuidFromPayload(Dictionary<string, object>? data)
        {
            Guid? guid = null;
            if (data != null)
            {
                try
                {
                    // A missing link key returns null; a value that is not a string becomes null
                    // through the as cast, and GuidFromLink returns null for it.
                    if (data.TryGetValue("link", out var linkObject))
                    {
                        var link = linkObject as string;
                        guid = GuidFromLink(link);
                    }
                }
                catch (Exception)
                {
                    // ignored
                }
            }

            return guid;
        }
    }
}
