// Stand-in of the Sharpnado.Shadows package for this machine, written from the app's calls.
// It keeps the shades it is given; drawing them is the renderer's part, which this machine has not.
using System.Collections.Generic;
using Xamarin.Forms;

[assembly: XmlnsDefinition("http://sharpnado.com", "Sharpnado.Shades")]

namespace Sharpnado.Shades
{
    /// <summary>One shadow: blur, opacity, offset and colour.</summary>
    public class Shade : BindableObject
    {
        public static readonly BindableProperty BlurRadiusProperty = BindableProperty.Create(
            nameof(BlurRadius), typeof(double), typeof(Shade), 0d);

        public static readonly BindableProperty OpacityProperty = BindableProperty.Create(
            nameof(Opacity), typeof(double), typeof(Shade), 1d);

        public static readonly BindableProperty OffsetProperty = BindableProperty.Create(
            nameof(Offset), typeof(Point), typeof(Shade), default(Point));

        public static readonly BindableProperty ColorProperty = BindableProperty.Create(
            nameof(Color), typeof(Color), typeof(Shade), Color.Black);

        public double BlurRadius
        {
            get => (double)GetValue(BlurRadiusProperty);
            set => SetValue(BlurRadiusProperty, value);
        }

        public double Opacity
        {
            get => (double)GetValue(OpacityProperty);
            set => SetValue(OpacityProperty, value);
        }

        public Point Offset
        {
            get => (Point)GetValue(OffsetProperty);
            set => SetValue(OffsetProperty, value);
        }

        public Color Color
        {
            get => (Color)GetValue(ColorProperty);
            set => SetValue(ColorProperty, value);
        }
    }

    /// <summary>A fixed list of shades, filled once from XAML.</summary>
    public class ImmutableShades : List<Shade>
    {
    }

    /// <summary>Shows its content with the given shades around it, at the given corner radius.</summary>
    public class Shadows : ContentView
    {
        public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create(
            nameof(CornerRadius), typeof(int), typeof(Shadows), 0);

        public static readonly BindableProperty ShadesProperty = BindableProperty.Create(
            nameof(Shades), typeof(IEnumerable<Shade>), typeof(Shadows), null);

        public int CornerRadius
        {
            get => (int)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }

        public IEnumerable<Shade> Shades
        {
            get => (IEnumerable<Shade>)GetValue(ShadesProperty);
            set => SetValue(ShadesProperty, value);
        }
    }
}
