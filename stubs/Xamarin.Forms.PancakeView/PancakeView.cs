// Stand-in of the Xamarin.Forms.PancakeView package for this machine, written from the app's calls.
namespace Xamarin.Forms.PancakeView
{
    /// <summary>A ContentView with rounded corners.</summary>
    public class PancakeView : ContentView
    {
        public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create(
            nameof(CornerRadius), typeof(CornerRadius), typeof(PancakeView), default(CornerRadius));

        public CornerRadius CornerRadius
        {
            get => (CornerRadius)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }
    }
}
