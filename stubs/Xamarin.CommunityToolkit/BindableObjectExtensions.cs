// Stand-in of the Xamarin.CommunityToolkit package for this machine, written from the app's calls.
using Xamarin.Forms;

namespace Xamarin.CommunityToolkit.Markup
{
    public static class BindableObjectExtensions
    {
        /// <summary>Binds targetProperty to path and returns the object, so the call can sit in an initializer.</summary>
        public static TBindable Bind<TBindable>(this TBindable bindable, BindableProperty targetProperty, string path = ".",
            BindingMode mode = BindingMode.Default, IValueConverter converter = null, object converterParameter = null,
            string stringFormat = null, object source = null) where TBindable : BindableObject
        {
            bindable.SetBinding(targetProperty, new Binding(path, mode, converter, converterParameter, stringFormat, source));
            return bindable;
        }
    }
}
