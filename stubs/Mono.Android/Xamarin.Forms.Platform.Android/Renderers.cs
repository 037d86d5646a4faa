// Stand-in of Xamarin.Forms' Android renderers for this machine: a renderer holds its Forms
// element (and a native control) and runs OnElementChanged when a hosted page shows the element;
// nothing is drawn. Renderers are found through the app's [assembly: ExportRenderer].
using System;
using Android.Content;
using Xamarin.Forms.Platform.Android;
using AButton = Android.Widget.Button;
using AColor = Android.Graphics.Color;

namespace Xamarin.Forms
{
	[AttributeUsage (AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class ExportRendererAttribute : HandlerAttribute
	{
		public ExportRendererAttribute (Type handler, Type target) : base (handler, target)
		{
		}
	}
}

namespace Xamarin.Forms.Platform.Android
{
	public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
	{
		public ElementChangedEventArgs (TElement oldElement, TElement newElement)
		{
			OldElement = oldElement;
			NewElement = newElement;
		}

		public TElement OldElement { get; }

		public TElement NewElement { get; }
	}

	/// <summary>What a hosted page needs of a renderer: to be given its element.</summary>
	interface IElementRenderer
	{
		void SetElement (VisualElement element);
	}

	public abstract class ViewRenderer<TView, TNativeView> : global::Android.Widget.FrameLayout, IElementRenderer
		where TView : View where TNativeView : global::Android.Views.View
	{
		protected ViewRenderer (Context context) : base (context)
		{
		}

		public TView Element { get; private set; }

		public TNativeView Control { get; private set; }

		protected void SetNativeControl (TNativeView control)
		{
			if (Control != null)
				RemoveView (Control);
			Control = control;
			AddView (control);
		}

		/// <summary>
		/// Only this virtual call happens here; Xamarin.Forms also raises the renderer's
		/// ElementChanged event.
		/// </summary>
		protected virtual void OnElementChanged (ElementChangedEventArgs<TView> e)
		{
		}

		void IElementRenderer.SetElement (VisualElement element)
		{
			var old = Element;
			Element = (TView) element;
			OnElementChanged (new ElementChangedEventArgs<TView> (old, Element));
		}
	}

	public class ButtonRenderer : ViewRenderer<Button, AButton>
	{
		public ButtonRenderer (Context context) : base (context)
		{
		}

		protected override void OnElementChanged (ElementChangedEventArgs<Button> e)
		{
			if (Control == null && e.NewElement != null)
				SetNativeControl (new AButton (Context));
			base.OnElementChanged (e);
		}
	}

	public static class ColorExtensions
	{
		public static AColor ToAndroid (this Color self) => self.IsDefault
			? new AColor (0, 0, 0)
			: new AColor ((byte) (255 * self.R), (byte) (255 * self.G), (byte) (255 * self.B), (byte) (255 * self.A));
	}
}

namespace Xamarin.Forms.Platform.Android.FastRenderers
{
	public class LabelRenderer : global::Android.Widget.TextView, IElementRenderer
	{
		public LabelRenderer (Context context) : base (context)
		{
		}

		public Label Element { get; private set; }

		/// <summary>
		/// Empty in this stub, so the TextView never takes the label's text, unlike Xamarin.Forms,
		/// whose label renderer copies the text, colors and font to it.
		/// </summary>
		protected virtual void OnElementChanged (ElementChangedEventArgs<Label> e)
		{
		}

		void IElementRenderer.SetElement (VisualElement element)
		{
			var old = Element;
			Element = (Label) element;
			OnElementChanged (new ElementChangedEventArgs<Label> (old, Element));
		}
	}
}
