/*
 * Shows the digital key status of each car that lacks a car API and lets the user refresh its
 * keys. When the view appears, a list is built at once from the session's cars without key data.
 * It is rebuilt each time the key box service publishes local keys, until the view disappears and
 * the subscription is disposed. Refreshing logs out and back in to the key box service, and once
 * polling reports back it updates local key information, keeps the loading indicator up for at
 * least five seconds and leaves the page.
 */
using Acr.UserDialogs;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using MIDAVO.Digital.Mobile.Core.Extensions;
using MIDAVO.Digital.Mobile.Core.Localization.Resx;
using MIDAVO.Digital.Mobile.Core.Models;
using MIDAVO.Digital.Mobile.Core.Service;
using MIDAVO.Digital.Mobile.Core.Service.Analytics;
using MIDAVO.Digital.Mobile.Core.Service.Box;
using MIDAVO.Digital.Mobile.Core.Service.Platform;
using MIDAVO.Digital.Mobile.Core.Service.PushNotification;
using MIDAVO.Digital.Mobile.Core.Service.Session;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Error
{
    public partial class DigitalKeyViewModel : ViewModel
    {
        /// <summary>
        /// One row of the key list; Desc holds the shown text, while ValidForDays and ValidForHours
        /// stay null unless a still-valid key was found.
        /// </summary>
        public class DigitalKeyListItem
        {
            public enum KeyStatus
            {
                Undefined,
                Ok,
                Warning,
                Error,
            }

            public string Title { get; set; } = string.Empty;
            public string Desc { get; set; } = string.Empty;
            public string Img { get; set; } = string.Empty;
            public KeyStatus Status { get; set; } = KeyStatus.Undefined;

            public string? ValidForDays { get; set; }

            public string? ValidForHours { get; set; }
        }

        public string LocTitle => Strings.key_refresh_title;
        public string LocInfo => Strings.key_refresh_info;
        public string LocInfoMore => Strings.key_refresh_info_more;
        public string LocRefresh => Strings.key_refresh_button;
        public string LocRefreshInProgress => Strings.key_refresh_progress;

        private readonly IAnalyticsService _analyticsService;
        private readonly IConnectionService _connectionService;
        private readonly IKeyBoxService _keyBoxService;
        private readonly ILocalNotificationService _localNotificationService;
        private readonly ISessionService _sessionService;

        /// <summary>
        /// The CommunityToolkit generator turns this field into the Items property with change
        /// notification, so assigning Items refreshes the bound list.
        /// </summary>
        [ObservableProperty]
        private List<DigitalKeyListItem> _items;

        // ReSharper disable once InconsistentNaming
        private IDisposable _keySubscription;

        public DigitalKeyViewModel(
            ISessionService sessionService,
            IAnalyticsService analyticsService,
            IKeyBoxService keyBoxService,
            IConnectionService connectionService,
            ILocalNotificationService localNotificationService)
        {
            _sessionService = sessionService;
            _analyticsService = analyticsService;
            _keyBoxService = keyBoxService;
            _connectionService = connectionService;
            _localNotificationService = localNotificationService;
        }

        [RelayCommand]
        public void MoreInfo()
        {
            UserDialogs.Instance.Alert(Strings.key_refresh_more_details, Strings.key_refresh_more_title, Strings.Ok);
        }

        /// <summary>
        /// Exposed by the generator as RefreshKeysCommand; logout comes before login, and a failed
        /// login only hides the indicator, with no message.
        /// </summary>
        [RelayCommand]
        public async Task RefreshKeysAsync()
        {
            if (!_connectionService.IsConnected)
            {
                UserDialogs.Instance.Alert(Strings.no_internet_connection, null, Strings.Ok);
            }
            else
            {
                var start = DateTimeOffset.Now;
                UserDialogs.Instance.ShowLoading(LocRefreshInProgress);

                await _keyBoxService.LogoutAsync();
                var loginResult = await _keyBoxService.LoginAsync();
                if (loginResult.Model)
                {
                    _keyBoxService.PollForNotifications(async () =>
                    {
                        _keyBoxService.UpdateLocalKeyInformation();

                        var delta = DateTimeOffset.Now - start;
                        // Pads the indicator to five seconds counted from the start captured
                        // before logout: a callback at 1.2 seconds waits 3.8 more before hiding it
                        // and popping the page.
                        if (delta < TimeSpan.FromMilliseconds(5000))
                        {
                            await Task.Delay(TimeSpan.FromMilliseconds(5000 - delta.TotalMilliseconds));
                        }

                        UserDialogs.Instance.HideLoading();
                        await NavigationManager.PopAsync();
                    });
                }
                else
                {
                    UserDialogs.Instance.HideLoading();
                }
            }
        }

        public override void ViewAppeared()
        {
            base.ViewAppeared();

            _analyticsService.TrackEventPageView("Error", "Digital Keys");

            _localNotificationService.ClearAll();

            // The car list is copied once and reused by the subscription, so every rebuild uses
            // the cars present when the view appeared.
            var cars = _sessionService.Session.Cars.ToList();
            // The first build passes no keys, so every row starts as Undefined until key data
            // arrives.
            Items = CreateKeyStatusList(DateTimeOffset.Now, cars);
            _keySubscription = _keyBoxService.LocalKeysObservable
                .Select(x => x?.ToList())
                .Subscribe((keys) =>
                    {
                        Items = CreateKeyStatusList(DateTimeOffset.Now, cars, keys);
                    }
                );
            // Requested after subscribing, so the key data it produces can reach the subscription
            // above.
            _keyBoxService.UpdateLocalKeyInformation();
        }

        public static List<DigitalKeyListItem> CreateKeyStatusList(
            DateTimeOffset referenceTime,
            IList<CarModel> cars,
            IList<LocalKeyInfo>? keys = null)
        {
            var result = new List<DigitalKeyListItem>();

            var registeredCars = cars ?? new List<CarModel>();
            var registeredKeys = keys ?? new List<LocalKeyInfo>();

            // With no key data rows are Undefined; once keys are known, a car without a valid key
            // is marked Error and keeps the expired text.
            var defaultKeyStatus = keys != null
                ? DigitalKeyListItem.KeyStatus.Error
                : DigitalKeyListItem.KeyStatus.Undefined;

            // Cars with HasCarApi are left out of the list.
            foreach (var car in registeredCars.Where(x => !x.HasCarApi))
            {
                var item = new DigitalKeyListItem()
                {
                    Title = car.CarName(),
                    Img = car.SmallImageUrl,
                    Desc = Strings.key_refresh_key_expired,
                    Status = defaultKeyStatus
                };

                var key = registeredKeys.ForBox(car.BoxId());
                // Only a key whose ValidBefore is later than referenceTime changes the row; an
                // expired key or one without a time keeps the default text and status.
                if (key?.ValidBefore is { } validBefore)
                {
                    if (referenceTime < validBefore)
                    {
                        var delta = validBefore - referenceTime;
                        // Days and Hours are components of the remaining time, so minutes are
                        // dropped: 2 days 5 hours 30 minutes shows 2 days 5 hours, and 40 minutes
                        // shows 0 days 0 hours.
                        var days = delta.Days;
                        var hours = delta.Hours;
                        var daysString = $"{days} {(days == 1 ? Strings.TimeDay : Strings.TimeDays)}";
                        var hoursString = $"{hours} {(hours == 1 ? Strings.TimeHour : Strings.TimeHours)}";
                        item.ValidForDays = daysString;
                        item.ValidForHours = hoursString;
                        item.Desc = Strings.key_refresh_key_valid_for + " " + daysString + " " + hoursString;
                        // Less than two days left gives Warning, otherwise Ok: 1 day 23 hours is
                        // Warning, exactly 2 days is Ok.
                        item.Status = validBefore - referenceTime < TimeSpan.FromDays(2)
                            ? DigitalKeyListItem.KeyStatus.Warning
                            : DigitalKeyListItem.KeyStatus.Ok;
                    }
                }

                result.Add(item);
            }

            return result;
        }

        public override void ViewDisappeared()
        {
            // Stops rebuilds while the view is hidden; clearing the field makes a second call do
            // nothing.
            if (_keySubscription != null)
            {
                _keySubscription.Dispose();
                _keySubscription = null;
            }

            base.ViewDisappeared();
        }
    }
}
