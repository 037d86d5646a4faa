/*
 * Registers the fast LabelRenderer for every Xamarin.Forms Label app-wide; the subclass adds no
 * behavior of its own.
 */
using Android.Content;
using Android.Graphics;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms.Platform.Android.FastRenderers;

[assembly: ExportRenderer(typeof(Label), typeof(MIDAVO.Digital.Ralvador.Mobile.Droid.App.Renderers.StandardLabelRenderer))]

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Renderers
{
    public class StandardLabelRenderer : Xamarin.Forms.Platform.Android.FastRenderers.LabelRenderer
    {
        public StandardLabelRenderer(Context context) : base(context)
        {
        }
    }
}
