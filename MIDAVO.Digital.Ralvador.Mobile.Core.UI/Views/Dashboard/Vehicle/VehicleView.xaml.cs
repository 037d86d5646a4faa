/*
 * Drives the vehicle dashboard view from its view model's CarStatus. On appearing, it lets the
 * view model start, subscribes to CarStatus change notifications and applies the current status
 * once. On disappearing, it drops that subscription before letting the view model stop. The first
 * Update lazily loads the lock and unlock trigger buttons and sets their icons and commands. Each
 * Update then switches the connectivity badge and enables or disables both buttons as a pair. Each
 * OnAppearingAsync assigns a new stored subscription, so it must be paired with
 * OnDisappearingAsync.
 */
using System;
using System.ComponentModel;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using MIDAVO.Digital.Ralvador.Mobile.Core.Infrastructure;
using MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.Dashboard.Vehicle.Controls;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Dashboard.Vehicle;
using MIDAVO.Digital.Mobile.Core.Enums;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.Dashboard.Vehicle
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VehicleView : IDisplayTransition
    {
        private const double Shade1DisabledOffset = 0.0;
        private const double Shade1EnabledOffset = 0.9;
        private const double Shade2DisabledOffset = 0.0;
        private const double Shade2EnabledOffset = 0.6;
        /// <summary>
        /// These are the enabled-icon opacities that Update toggles between, depending on the car
        /// status.
        /// </summary>
        private const double IconDisabledOpacity = 0.0;
        private const double IconEnabledOpacity = 1.0;

        /// <summary>
        /// Holds the live CarStatus subscription while the view is shown, and is null before the
        /// first appearing and after disappearing.
        /// </summary>
        private IDisposable? _stateSubscription;

        public VehicleView()
        {
            InitializeComponent();
        }

        public async Task OnAppearingAsync()
        {

            // Without a VehicleViewModel as binding context, nothing is started or subscribed, and
            // Update never runs.
            if (BindingContext is VehicleViewModel viewModel)
            {
                await viewModel.OnViewAppearingAsync();

                // Only CarStatus changes pass the filter, and Sample emits at most the latest one
                // per 500 ms window. For example, three changes within one window yield a single
                // Update with the last value. ObserveOn delivers on the context captured here,
                // because Update touches views.
                _stateSubscription = Observable
                    .FromEventPattern<PropertyChangedEventArgs>(viewModel, "PropertyChanged")
                    .Where(x => nameof(VehicleViewModel.CarStatus).Equals(x.EventArgs.PropertyName))
                    .Sample(TimeSpan.FromMilliseconds(500.0))
                    .ObserveOn(SynchronizationContext.Current)
                    .Subscribe(
                        x =>
                        {
                            if (x.Sender is VehicleViewModel sender)
                            {
                                Update(sender.CarStatus);
                            }
                        });

                // Applies the status already present, since the subscription only reacts to later
                // changes, and only after a delay of up to 500 ms.
                Update(viewModel.CarStatus);

            }
        }

        public async Task OnDisappearingAsync()
        {
            // Disposing stops the notifications, so Update no longer touches the view once it is
            // hidden.
            if (_stateSubscription is not null)
            {
                _stateSubscription?.Dispose();
                _stateSubscription = null;
            }

            // The view model is told after the subscription is gone, so status changes it raises
            // while stopping never reach Update.
            if (BindingContext is VehicleViewModel vm)
            {
                await vm.OnViewDisappearingAsync();
            }
        }

        private void Update(CarStatus status)
        {
            // On the first Update, the lock button content is created once. Its command is bound
            // by name to CloseCarCommand on the binding context, and it starts disabled with the
            // enabled icon hidden until the switch below decides.
            if (!_lazyLockButtonView.IsLoaded)
            {
                _lazyLockButtonView.LoadView();
                if (_lazyLockButtonView.Content is TriggerButtonView view)
                {
                    view.ImageIconEnabled.Source = "ic_lock_closed";
                    view.ImageIconEnabled.Opacity = IconDisabledOpacity;

                    view.ImageIconDisabled.Source = "ic_lock_closed_disabled";

                    view.Button.SetBinding(Xamarin.Forms.Button.CommandProperty, "CloseCarCommand");
                    view.Button.IsEnabled = false;

                }
            }

            // The unlock button gets the same one-time setup, but its command is bound to
            // OpenCarCommand.
            if (!_lazyUnlockButtonView.IsLoaded)
            {
                _lazyUnlockButtonView.LoadView();
                if (_lazyUnlockButtonView.Content is TriggerButtonView view)
                {
                    view.ImageIconEnabled.Source = "ic_lock_opened";
                    view.ImageIconEnabled.Opacity = IconDisabledOpacity;

                    view.ImageIconDisabled.Source = "ic_lock_opened_disabled";

                    view.Button.SetBinding(Xamarin.Forms.Button.CommandProperty, "OpenCarCommand");
                    view.Button.IsEnabled = false;
                }
            }

            // If either button's content is not a TriggerButtonView, the badge and both buttons
            // are left unchanged.
            if (_lazyLockButtonView.Content is TriggerButtonView lockButtonView &&
                _lazyUnlockButtonView.Content is TriggerButtonView unlockButtonView)
            {
                switch (status)
                {
                    // NoConnection and Unknown both count as disconnected, so the none badge
                    // shows, both shades hide and both buttons disable together.
                    case CarStatus.NoConnection:
                    case CarStatus.Unknown:
                        // Connectivity status badge
                        _imageConnectivityStatusOk.IsVisible = false;
                        _imageConnectivityStatusNone.IsVisible = true;

                        // Lock shade + button
                        lockButtonView.Shadows.IsVisible = false;
                        lockButtonView.Button.IsEnabled = false;
                        lockButtonView.ImageIconEnabled.Opacity = IconDisabledOpacity;

                        // Unlock shade + button
                        unlockButtonView.Shadows.IsVisible = false;
                        unlockButtonView.Button.IsEnabled = false;
                        unlockButtonView.ImageIconEnabled.Opacity = IconDisabledOpacity;
                        break;
                    // Every other status counts as connected and enables both buttons at once,
                    // with no difference between locking and unlocking.
                    default:
                        // Connectivity status badge
                        _imageConnectivityStatusOk.IsVisible = true;
                        _imageConnectivityStatusNone.IsVisible = false;

                        // Lock shade + button
                        lockButtonView.Shadows.IsVisible = true;
                        lockButtonView.Button.IsEnabled = true;
                        lockButtonView.ImageIconEnabled.Opacity = IconEnabledOpacity;

                        // Unlock shade + button
                        unlockButtonView.Shadows.IsVisible = true;
                        unlockButtonView.Button.IsEnabled = true;
                        unlockButtonView.ImageIconEnabled.Opacity = IconEnabledOpacity;
                        break;

                }
            }
        }
    }
}
