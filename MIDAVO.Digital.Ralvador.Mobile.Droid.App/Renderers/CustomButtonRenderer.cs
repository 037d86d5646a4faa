/*
 * Gives every CustomButton a rounded background in its BackgroundColor with a ripple on touch, and
 * removes the press animation.
 */
using Android.Graphics.Drawables;
using Android.Util;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(MIDAVO.Digital.Ralvador.Mobile.Core.UI.Controls.CustomButton), typeof(MIDAVO.Digital.Ralvador.Mobile.Droid.App.Renderers.CustomButtonRenderer))]

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Renderers
{
    public class CustomButtonRenderer : ButtonRenderer
    {
        private readonly Android.Content.Context _context;
        public CustomButtonRenderer(Android.Content.Context context) : base(context)
        {
            this._context = context;
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Button> e)
        {
            base.OnElementChanged(e);

            // Control is the native button; without it nothing is changed.
            var button = Control;
            if (button != null)
            {
                if (_context?.Resources != null)
                {
                    // Converts 24 dip to pixels for the current screen density and truncates the
                    // result to int; at density 2.75 that is 66 pixels.
                    int cornerRadius = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 24, _context.Resources.DisplayMetrics);
                    var shape = new PaintDrawable(Element.BackgroundColor.ToAndroid());
                    shape.SetCornerRadius(cornerRadius);
                    // The fixed hex color is the ripple color, and the rounded shape is the
                    // content drawn beneath it.
                    var drawable = new Android.Graphics.Drawables.RippleDrawable(Android.Content.Res.ColorStateList.ValueOf(Xamarin.Forms.Color.FromHex("#6affe4").ToAndroid()), shape, null);
                    button.SetBackground(drawable);
                }

                // Without a state list animator, the button gets no elevation change when pressed.
                button.StateListAnimator = null;
            }
        }
    }
}
