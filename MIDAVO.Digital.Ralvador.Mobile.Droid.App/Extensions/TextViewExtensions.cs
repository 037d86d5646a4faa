/*
 * Helpers that put text into a TextView and style the first occurrence of a substring with spans.
 * One colours it with a fixed highlight colour; the other switches it to the bold font. Both write
 * the plain text first, so if span building is skipped or throws, the unstyled text is still
 * shown; empty text clears the view. CustomTypefaceSpan carries a Typeface object that has been
 * loaded from resources.
 */
using System;
using Android.App;
using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using Android.Widget;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Extensions
{
    public static class TextViewExtensions
    {
        /// <summary>
        /// A single span instance is shared by every call of SetTextWithHighlight.
        /// </summary>
        static readonly Android.Text.Style.ForegroundColorSpan HighlightColor = new ForegroundColorSpan(new Android.Graphics.Color(39,165,203));

        public class CustomTypefaceSpan : TypefaceSpan
        {
            private readonly Typeface _typeface;

            /// <summary>
            /// The family passed to the base span is not used for drawing, since both overrides set
            /// the stored typeface directly.
            /// </summary>
            public CustomTypefaceSpan(string family, Typeface typeface)
                : base(family)
            {
                this._typeface = typeface;
            }

            /// <summary>
            /// Setting the same typeface for drawing and for measuring keeps the measured width in
            /// step with the glyphs that are drawn.
            /// </summary>
            public override void UpdateDrawState(TextPaint paint)
            {
                paint.SetTypeface(this._typeface);
            }

            public override void UpdateMeasureState(TextPaint paint)
            {
                paint.SetTypeface(this._typeface);
            }
        }

        public static void SetTextWithHighlight(this TextView textView, string text, string highlightText)
        {
            if (!string.IsNullOrEmpty(text))
            {
                textView.Text = text;
             
                if (!string.IsNullOrEmpty(highlightText))
                {
                    try
                    {
                        // Captures the view's current colour, so the text before the match can be
                        // coloured explicitly with it.
                        var headerForegroundColorSpan = new Android.Text.Style.ForegroundColorSpan(new Android.Graphics.Color(textView.CurrentTextColor));
                        // Example: text "Hello World", highlight "World" gives start 6 and end 11,
                        // so 0–6 keeps the current colour and 6–11 gets the highlight. If there is
                        // no match, IndexOf returns -1 and the check below fails.
                        int startIndex = text.IndexOf(highlightText, StringComparison.InvariantCulture);

                        int endIndex = startIndex + highlightText.Length;

                        if (startIndex >= 0 && startIndex < endIndex)
                        {
                            var spannable = new SpannableString(text);
                            // Text after the match gets no span and so keeps the view's default
                            // colour.
                            if (startIndex > 0)
                            {
                                spannable.SetSpan(headerForegroundColorSpan, 0, startIndex,
                                                  SpanTypes.ExclusiveExclusive);
                            }

                            //To color text
                            spannable.SetSpan(HighlightColor, startIndex, endIndex, SpanTypes.ExclusiveExclusive);

                            textView.SetText(spannable, TextView.BufferType.Spannable);
                        }
                        else
                        {
                            textView.Text = text;
                        }

                    }
                    catch (Exception )
                    {
                    }
                }
            }
            else
            {
                textView.Text = string.Empty;
            }
        }

        public static void SetTextWithBold(this TextView textView, string text, string boldText)
        {
            if (!string.IsNullOrEmpty(text))
            {
                textView.Text = text;

                if (!string.IsNullOrEmpty(boldText))
                {
                    try
                    {
                        // Example: text "Total: 5", bold "5" gives start 7 and end 8, so 0–7 is
                        // regular and 7–8 is bold.
                        int startIndex = text.IndexOf(boldText, StringComparison.InvariantCulture);

                        int endIndex = startIndex + boldText.Length;

                        // Fonts are read through the application context rather than the view's
                        // own context.
                        if (Application.Context.Resources != null)
                        {
                            var regularFont = Application.Context.Resources.GetFont(Resource.Font.ProximaNova_Regular);
                            var boldFont = Application.Context.Resources.GetFont(Resource.Font.ProximaNova_Bold);
                            var spannable = new SpannableString(text);

                            if (startIndex > 0)
                            {
                                spannable.SetSpan(new CustomTypefaceSpan(string.Empty, regularFont), 0, startIndex, SpanTypes.ExclusiveExclusive);
                            }
                            spannable.SetSpan(new CustomTypefaceSpan(string.Empty, boldFont), startIndex, endIndex, SpanTypes.ExclusiveExclusive);

                            textView.SetText(spannable, TextView.BufferType.Spannable);
                        }
                    }
                    catch (Exception )
                    {
                    }
                }
            }
            else
            {
                textView.Text = string.Empty;
            }
        }
    }
}
