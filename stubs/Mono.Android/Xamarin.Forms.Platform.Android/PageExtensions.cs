// Stand-in of Xamarin.Forms' Android page hosting for this machine: a ContentPage goes into an
// AndroidX fragment whose view (FormsPageView) holds the page, for the launcher to print it, and
// the renderers the app exports for the page's elements (nothing is drawn); the page appears
// and disappears as the fragment resumes and pauses.
using System;
using Android.Content;
using Android.OS;
using Android.Views;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
	public static class PageExtensions
	{
		public static AndroidX.Fragment.App.Fragment CreateSupportFragment (this ContentPage view, Context context) => new PageFragment (view);

		class PageFragment : AndroidX.Fragment.App.Fragment
		{
			readonly ContentPage page;

			public PageFragment (ContentPage page) => this.page = page;

			public override global::Android.Views.View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => new FormsPageView (Context, page);

			public override void OnResume () => page.SendAppearing ();

			public override void OnPause () => page.SendDisappearing ();
		}
	}

	/// <summary>The view of a hosted page: the page itself and a renderer for each element that has one.</summary>
	public class FormsPageView : global::Android.Widget.FrameLayout
	{
		public FormsPageView (Context context, Page page) : base (context)
		{
			Page = page;
			Render (page);
			foreach (var element in page.Descendants ())
				Render (element);
			page.DescendantAdded += (sender, e) => Render (e.Element);
		}

		public Page Page { get; }

		void Render (Element element)
		{
			if (element is VisualElement visual && Registrar.Registered.GetHandlerTypeForObject (element) is Type type && typeof (IElementRenderer).IsAssignableFrom (type)) {
				var renderer = (IElementRenderer) Activator.CreateInstance (type, Context);
				AddView ((global::Android.Views.View) renderer);
				renderer.SetElement (visual);
			}
		}
	}
}
