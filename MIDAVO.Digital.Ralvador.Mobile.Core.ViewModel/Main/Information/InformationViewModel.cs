/*
 * Builds the app's information menu and handles taps on it. When the view appears, the dynamic
 * configuration is fetched on a thread-pool thread and turned into link items plus fixed entries.
 * The result is delivered on the captured synchronization context and replaces Items; when the
 * view disappears, the subscription is disposed so a late result is dropped. A selection opens the
 * item's link with an analytics action and a loading indicator, runs the support or feedback
 * command, or does nothing. EnableErrorReports reads and writes the user setting directly.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using MIDAVO.Digital.Mobile.Core.Localization.Resx;
using MIDAVO.Digital.Mobile.Core.Models;
using MIDAVO.Digital.Mobile.Core.Models.Information;
using MIDAVO.Digital.Mobile.Core.Service.Analytics;
using MIDAVO.Digital.Mobile.Core.Service.Backend.Config;
using MIDAVO.Digital.Mobile.Core.Service.Platform;
using MIDAVO.Digital.Mobile.Core.Service.Settings;
using MIDAVO.Digital.Mobile.Core.Service.UI;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Essentials;
using Xamarin.Forms;
using Strings = MIDAVO.Digital.Mobile.Core.Localization.Resx.Strings;

#nullable disable warnings
#nullable enable annotations

namespace MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Main.Information
{
    public partial class InformationViewModel : ViewModel
    {
        private readonly IAnalyticsService _analyticsService;
        private readonly IDevice _device;
        private readonly IDialogs _dialogs;
        private readonly IDynamicConfigService _dynamicConfigService;
        private readonly IUrlService _urlService;
        private readonly IUserSettings _userSettings;
        /// <summary>
        /// Holds the pending configuration load; it is replaced on each appearance and disposed on
        /// disappearance.
        /// </summary>
        private IDisposable _updateSubscription;

        public InformationViewModel(IDynamicConfigService dynamicConfigService, IUserSettings userSettings,
            IAnalyticsService analyticsService, IDevice device, IUrlService urlService,
            IDialogs dialogs)
        {
            _dynamicConfigService = dynamicConfigService;
			_userSettings = userSettings;
            _analyticsService = analyticsService;
            _device = device;
            _urlService = urlService;
            _dialogs = dialogs;
        }

        /// <summary>
        /// Replaced as a whole through ReplaceRange, not item by item.
        /// </summary>
        public ObservableRangeCollection<InformationItem> Items { get; }
            = new ObservableRangeCollection<InformationItem>();

        public bool EnableErrorReports
        {
            get => _userSettings.SendErrorReports;
            set
            {
                // Writes through to the user settings and raises a change notification only when
                // the value really changes, so setting the same value twice stays silent.
                if (value != _userSettings.SendErrorReports)
                {
                    _userSettings.SendErrorReports = value;
                    OnPropertyChanged(nameof(EnableErrorReports));
                }
            }
        }

        [RelayCommand]
        public async Task FeedbackAsync()
        {
            // A new FeedbackManager is created for each request.
            var fbm = new FeedbackManager(_dialogs);
            await fbm.SendFeedbackAsync();
        }

        public override async Task OnViewAppearingAsync()
        {
            await base.OnViewAppearingAsync();

            _analyticsService.TrackEventPageView("Main", "Information");
            // StartAsync begins LoadAsync and SubscribeOn moves that work to the thread pool.
            // ObserveOn posts the result to the synchronization context that is current at this
            // call, and Items is updated there.
            _updateSubscription = Observable.StartAsync(async () =>
                {
                    var items = await LoadAsync();
                    return items;
                })
                .SubscribeOn(ThreadPoolScheduler.Instance)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(items =>
                {
                    // A null result means the configuration had no model, so the previous Items
                    // are kept.
                    if (items != null)
                    {
                        Items.ReplaceRange(items);
                    }
                });
        }

        public override async Task OnViewDisappearingAsync()
        {
            await base.OnViewDisappearingAsync();
            // Disposing stops delivery of a load still in progress, so Items is not replaced after
            // the view has gone.
            _updateSubscription?.Dispose();
            _updateSubscription = null;
        }

        public void HandleItemSelection(InformationItem? item)
        {
            // A null selection is ignored.
            if (item != null)
            {
                switch (item.Id)
                {
                    case InformationItemId.TermsAndConditions:
                        Open(item.Id, item.Link);
                        break;
                    case InformationItemId.TermsOfUse:
                        Open(item.Id, item.Link);
                        break;
                    case InformationItemId.PrivacyNotice:
                        Open(item.Id, item.Link);
                        break;
                    case InformationItemId.Manual:
                        Open(item.Id, item.Link);
                        break;
                    case InformationItemId.Imprint:
                        Open(item.Id, item.Link);
                        break;
                    // Version, ErrorReports and the two social page ids take no action when
                    // selected.
                    case InformationItemId.Version:
                        break;
                    case InformationItemId.Support:
                        ContactSupportCommand.Execute(null);
                        break;
                    case InformationItemId.ErrorReports:
                        break;
                    case InformationItemId.FacebookPageUrl:
                        break;
                    case InformationItemId.InstagramPageUrl:
                        break;
                    case InformationItemId.Feedback:
                        FeedbackCommand.Execute(null);
                        break;
                    // Any id not listed here throws, so each new InformationItemId value needs its
                    // own case.
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        private async Task Open(InformationItemId id, Uri uri)
        {
            // The label stays empty for any other id, and then no analytics event is sent, but the
            // link is still opened.
            var action = string.Empty;
            if (id == InformationItemId.TermsAndConditions)
            {
                action = "Terms and Conditions";
            }
            else if (id == InformationItemId.TermsOfUse)
            {
                action = "Terms of Use";
            }
            else if (id == InformationItemId.PrivacyNotice)
            {
                action = "Privacy";
            }
            else if (id == InformationItemId.Manual)
            {
                action = "Manual";
            }
            else if (id == InformationItemId.Imprint)
            {
                action = "Imprint";
            }

            if (!string.IsNullOrEmpty(action))
            {
                _analyticsService.TrackEventAction("View", action);
            }

            await Open(uri);
        }

        private async Task Open(Uri uri)
        {
            // A null uri does nothing and shows no loading indicator.
            if (null != uri)
            {
                // HideLoading runs even if OpenAsync throws, so the indicator never stays visible.
                _dialogs.ShowLoading(string.Empty);
                try
                {
                    await _urlService.OpenAsync(uri.AbsoluteUri);
                }
                finally
                {
                    _dialogs.HideLoading();
                }
            }
        }

        private async Task<IReadOnlyCollection<InformationItem>> LoadAsync()
        {
            // Stays null when the configuration has no model, which the subscriber treats as
            // nothing to update.
            ImmutableList<InformationItem> result = null;

            var serviceResult = await _dynamicConfigService.GetConfigAsync();
            if (null != serviceResult?.Model)
            {
                var configuration = serviceResult.Model;
                var version = _device.VersionNumber;

                // Each tuple pairs an item id with its localized title and the URL string from the
                // configuration; their order here is the order of the resulting items.
                var configItems = new List<Tuple<InformationItemId, string, string>>
                {
                    new Tuple<InformationItemId, string, string>(InformationItemId.TermsAndConditions,
                        Strings.InfoGeneralTerms, configuration.GeneralTerms),
                    new Tuple<InformationItemId, string, string>(InformationItemId.TermsOfUse, Strings.InfoTerms,
                        configuration.Terms),
                    new Tuple<InformationItemId, string, string>(InformationItemId.PrivacyNotice, Strings.InfoPrivacy,
                        configuration.Privacy),
                    new Tuple<InformationItemId, string, string>(InformationItemId.Manual, Strings.InfoManual,
                        configuration.Manual),
                    new Tuple<InformationItemId, string, string>(InformationItemId.Imprint, Strings.InfoImprint,
                        configuration.Imprint)
                };

                var informationItems = new List<InformationItem>();
                foreach (var (id, title, url) in configItems)
                {
                    try
                    {
                        // new Uri throws on a null, empty or relative string, and the catch skips
                        // that entry, so only absolute URLs become link items. For example, a
                        // missing Manual URL just leaves the Manual row out.
                        var uri = new Uri(url);

                        var item = new InformationItem(id, title, uri);
                        informationItems.Add(item);
                    }
                    catch (Exception)
                    {
                    }
                }

                // These four entries follow the links in every loaded result, whatever the
                // configuration holds.
                informationItems.Add(new InformationItem(InformationItemId.Support, Strings.Support));
                informationItems.Add(new InformationItem(InformationItemId.Feedback, Strings.Feedback));
                informationItems.Add(new InformationItem(InformationItemId.ErrorReports, Strings.ErrorReports));
                // The Version row shows the device's version number after a fixed English prefix.
                informationItems.Add(new InformationItem(InformationItemId.Version, "Version " + version));

                result = ImmutableList.Create(informationItems.ToArray());
            }

            return result;
        }
    }
}
