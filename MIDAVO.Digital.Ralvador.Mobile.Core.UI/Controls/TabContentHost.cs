using System.Linq;
using System.Threading.Tasks;
using MIDAVO.Digital.Ralvador.Mobile.Core.Infrastructure;
using Sharpnado.Presentation.Forms.CustomViews;
using Xamarin.Forms;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.UI.Controls
{
    /// <summary>
    /// Shows the child at SelectedIndex and hides the others. A lazy child is loaded when first
    /// shown; the view it shows is told when it appears and disappears.
    /// </summary>
    public class TabContentHost : Grid
    {
        public static readonly BindableProperty SelectedIndexProperty = BindableProperty.Create(
            nameof(SelectedIndex), typeof(int), typeof(TabContentHost), -1, BindingMode.TwoWay,
            propertyChanged: OnSelectedIndexChanged);

        public int SelectedIndex
        {
            get => (int)GetValue(SelectedIndexProperty);
            set => SetValue(SelectedIndexProperty, value);
        }

        /// <summary>Tells the shown view that the page appears.</summary>
        public Task OnAppearingAsync() => Transition(SelectedIndex)?.OnAppearingAsync() ?? Task.CompletedTask;

        /// <summary>Tells the shown view that the page disappears.</summary>
        public Task OnDisappearingAsync() => Transition(SelectedIndex)?.OnDisappearingAsync() ?? Task.CompletedTask;

        protected override void OnChildAdded(Element child)
        {
            base.OnChildAdded(child);
            ShowSelected();
        }

        private static async void OnSelectedIndexChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var host = (TabContentHost)bindable;
            var previous = host.Transition((int)oldValue);
            host.ShowSelected();

            if (previous != null)
                await previous.OnDisappearingAsync();

            var next = host.Transition((int)newValue);
            if (next != null)
                await next.OnAppearingAsync();
        }

        private void ShowSelected()
        {
            for (int i = 0; i < Children.Count; i++)
            {
                Children[i].IsVisible = i == SelectedIndex;
                if (i == SelectedIndex && Children[i] is LazyView lazyView && !lazyView.IsLoaded)
                    lazyView.LoadView();
            }
        }

        private IDisplayTransition Transition(int index)
        {
            var child = index >= 0 && index < Children.Count ? Children[index] : null;
            return ((child as LazyView)?.Content ?? child) as IDisplayTransition;
        }
    }
}
