/*
 * Shows the car's position from a LocationViewModel on a map and keeps it current. The map starts
 * hidden under a cover. After the map first renders, a 500 ms timer places the pin, fades the
 * cover out over 500 ms, and only then subscribes to CarLocation changes. Appearing and
 * disappearing are passed on to the view model and start or stop that subscription, and a reveal
 * interrupted by disappearing is restarted on the next appearance.
 */
#nullable disable
using System;
using System.ComponentModel;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using MIDAVO.Digital.Ralvador.Mobile.Core.Infrastructure;
using MIDAVO.Digital.Ralvador.Mobile.Core.UI.Controls;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Dashboard.Location;
using MIDAVO.Digital.Mobile.Core.Models;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Xamarin.Forms.Xaml;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.Dashboard.Location
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LocationView : Grid, IDisplayTransition
    {
        /// <summary>
        /// Null means not subscribed, and Subscribe checks this so it never subscribes twice.
        /// </summary>
        private IDisposable _locationSubscription;
        private IDisposable _mapCoverSubscription;
        /// <summary>
        /// Set only when the cover fade finishes, not when the map first raises MapRendered.
        /// </summary>
        private bool _mapRendered;
        /// <summary>
        /// Set when the view disappears while the reveal is still pending, so OnAppearingAsync can
        /// restart it.
        /// </summary>
        private bool _revealCancelled;

        public LocationView()
        {
            InitializeComponent();

            _map.MapRendered += OnMapRendered;
        }

        public async Task OnAppearingAsync()
        {
            if (BindingContext is LocationViewModel vm)
            {
                await vm.OnViewAppearingAsync();
            }

            // Before the first render this does not subscribe, because the fade's completion subscribes
            // instead; a reveal cancelled by disappearing is started again here.
            if (_mapRendered)
            {
                Subscribe();
            }
            else if (_revealCancelled)
            {
                _revealCancelled = false;
                OnMapRendered(_map, EventArgs.Empty);
            }
        }

        public async Task OnDisappearingAsync()
        {
            Unsubscribe();

            if (BindingContext is LocationViewModel vm)
            {
                await vm.OnViewDisappearingAsync();
            }

            // A live cover subscription with the map not yet revealed means the timer or fade was
            // still pending, and disposing it below stops that, so the reveal is flagged for
            // restart.
            if (_mapCoverSubscription != null && !_mapRendered)
            {
                _revealCancelled = true;
            }
            _mapCoverSubscription?.Dispose();
            _mapCoverSubscription = null;
        }

        private void OnMapRendered(object sender, EventArgs e)
        {
            if (_mapRendered)
            {
                return;
            }
            // The handler is detached after its first run, so a cancelled reveal can only be
            // restarted by calling this method directly, as OnAppearingAsync does.
            _map.MapRendered -= OnMapRendered;

            // SynchronizationContext.Current is captured here, so the timer callback runs on the
            // context that raised MapRendered.
            _mapCoverSubscription = Observable.Timer(TimeSpan.FromMilliseconds(500)).ObserveOn(SynchronizationContext.Current).Subscribe(
                x =>
                {
                    UpdatePosition(false);

                    var animation = new Xamarin.Forms.Animation(v => _mapCover.Opacity = v, 1, 0);
                    // Steps opacity from 1 to 0 every 16 ms over 500 ms, and the finish callback
                    // hides the cover, marks the map rendered and subscribes.
                    animation.Commit(_mapCover, "mapCoverAnimation", 16, 500, null, (d, b) =>
                        {
                            _mapCover.IsVisible = false;
                            _mapRendered = true;

                            Subscribe();
                        });
                });
        }

        private void UpdatePosition(bool withAnimation)
        {
            // Does nothing unless the binding context is a LocationViewModel whose CarLocation is
            // a GeoLocation.
            if (BindingContext is LocationViewModel vm && vm.CarLocation is GeoLocation geo)
            {
                Position position = new Position(geo.Lat, geo.Lng);
                // Centres on the car with a 0.01 degree span, and clears the pins so only the
                // car's pin remains.
                _map.MoveToRegion(new MapSpan(position, 0.01, 0.01));
                _map.Pins.Clear();
                _map.Pins.Add(new Pin()
                    {
                        Label = vm.CarName,
                        Address = vm.Car.CurrentLocation,
                        Position = position,
                        Type = PinType.Generic
                    }
                );
            }
        }


        private void Subscribe()
        {
            if (_locationSubscription == null && BindingContext is LocationViewModel vm)
            {
                // Only CarLocation changes pass the filter, and they are handled on the
                // subscribing thread's context.
                _locationSubscription = Observable.FromEventPattern<PropertyChangedEventArgs>(vm, nameof(vm.PropertyChanged))
                    .Where(propertyChangedEventArgs => nameof(vm.CarLocation).Equals(propertyChangedEventArgs.EventArgs.PropertyName))
                    .ObserveOn(SynchronizationContext.Current)
                    .Subscribe(propertyChangedEventArgs =>
                    {
                        UpdatePosition(true);
                    });
            }
        }

        private void Unsubscribe()
        {
            _locationSubscription?.Dispose();
            _locationSubscription = null;
        }
    }
}
