// Stand-in of the Sharpnado.Presentation.Forms package for this machine, written from the app's calls.
using Xamarin.Forms;

namespace Sharpnado.Presentation.Forms.CustomViews
{
    /// <summary>A view whose content is created only when LoadView is called, e.g. when its tab is first shown.</summary>
    public abstract class LazyView : ContentView
    {
        public bool IsLoaded { get; protected set; }

        public abstract void LoadView();
    }

    /// <summary>Creates a TView as its content on LoadView; the content takes the lazy view's binding context.</summary>
    public class LazyView<TView> : LazyView where TView : View, new()
    {
        public override void LoadView()
        {
            if (IsLoaded)
                return;

            Content = new TView();
            IsLoaded = true;
        }
    }
}
