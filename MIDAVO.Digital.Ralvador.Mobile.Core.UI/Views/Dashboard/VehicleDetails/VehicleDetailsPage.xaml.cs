/*
 * Passes the page's appearing and disappearing events on to its content view, but only when that
 * view implements IDisplayTransition.
 */
using MIDAVO.Digital.Ralvador.Mobile.Core.Infrastructure;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.UI.Views.Dashboard.VehicleDetails;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class VehicleDetailsPage : ContentPage
{
    public VehicleDetailsPage()
    {
        InitializeComponent();
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        // The base handler runs first. Content of any other type, or null content, gets no call.
        if (Content is IDisplayTransition displayTransition) await displayTransition.OnAppearingAsync();
    }

    protected override async void OnDisappearing()
    {
        base.OnDisappearing();
        // The base handler runs before the content's asynchronous disappearing handler, the same
        // order as on appearing.
        if (Content is IDisplayTransition displayTransition) await displayTransition.OnDisappearingAsync();
    }
}
