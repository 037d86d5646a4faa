// Stand-in of the Xamarin.Forms.Maps package for this machine, written from the app's calls.
// The map keeps its pins and the region it was moved to; drawing it is the platform renderer's part.
using System.Collections.ObjectModel;

namespace Xamarin.Forms.Maps
{
    public enum MapType
    {
        Street,
    }

    public enum PinType
    {
        Generic,
    }

    public struct Position
    {
        public Position(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }

        public double Longitude { get; }
    }

    /// <summary>A region: a centre and its height and width in degrees.</summary>
    public class MapSpan
    {
        public MapSpan(Position center, double latitudeDegrees, double longitudeDegrees)
        {
            Center = center;
            LatitudeDegrees = latitudeDegrees;
            LongitudeDegrees = longitudeDegrees;
        }

        public Position Center { get; }

        public double LatitudeDegrees { get; }

        public double LongitudeDegrees { get; }
    }

    public class Pin
    {
        public string Label { get; set; }

        public string Address { get; set; }

        public Position Position { get; set; }

        public PinType Type { get; set; }
    }

    public class Map : View
    {
        public static readonly BindableProperty MapTypeProperty = BindableProperty.Create(
            nameof(MapType), typeof(MapType), typeof(Map), MapType.Street);

        public MapType MapType
        {
            get => (MapType)GetValue(MapTypeProperty);
            set => SetValue(MapTypeProperty, value);
        }

        public ObservableCollection<Pin> Pins { get; } = new ObservableCollection<Pin>();

        /// <summary>The region last moved to; null until MoveToRegion is called.</summary>
        public MapSpan VisibleRegion { get; private set; }

        public void MoveToRegion(MapSpan mapSpan)
        {
            VisibleRegion = mapSpan;
            OnPropertyChanged(nameof(VisibleRegion));
        }
    }
}
