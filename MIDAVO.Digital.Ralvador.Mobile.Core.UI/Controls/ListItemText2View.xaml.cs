/*
 * Builds a two-label list item whose second label can color chosen substrings. The selector
 * returns one shared template for every item; its ContentView rebuilds its content through
 * Template.Create each time its binding context changes, so a reused cell shows the new model.
 */
using System;
using System.Linq;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Common;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.UI.Controls
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ListItemText2View : Grid
	{
		public ListItemText2View()
		{
			InitializeComponent();
		}

		#region Controls

		public Label Text1 => _text1;
		public Label Text2 => _text2;

		#endregion

		#region Template selector

		public class TemplateSelector : DataTemplateSelector
		{
			private readonly DataTemplate _template = new DataTemplate(() =>
			{
				var view = new ContentView();
				// A binding context that is not a ListItemText2 casts to null, which Create turns
				// into an empty view.
				view.BindingContextChanged += (s, e) => view.Content = Template.Create(view.BindingContext as ListItemText2);
				return view;
			});

			protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
			{
				return _template;
			}
		}

		#endregion

		#region Template

		public class Template : DataTemplate
		{
			public Template(ListItemText2 model)
				: base(() => Create(model))
			{
			}

			public static View Create(ListItemText2 model)
			{
				if (model == null) return new ContentView();

				var templateView = new ListItemText2View { Text1 = { Text = model.Text1 } };
				if (model.Text2Highlights != null && model.Text2Highlights.Any())
				{
					var text2 = new FormattedString();
					var textCurr = model.Text2;

					// Highlights are matched in list order, each searched only after the previous
					// match; an unfound one is skipped. Example: "abcabc" with ["b","c"] gives
					// "a", blue "b", blue "c", then "abc".
					foreach (var highlight in model.Text2Highlights)
					{
						var hpos = textCurr.IndexOf(highlight, StringComparison.Ordinal);
						if (hpos == 0)
						{
							text2.Spans.Add(new Span { Text = highlight, TextColor = Color.FromHex("#0f9fe2") });
							textCurr = textCurr.Remove(0, highlight.Length);
						}
						else if (0 < hpos)
						{
							text2.Spans.Add(new Span { Text = textCurr.Substring(0, hpos) });
							text2.Spans.Add(new Span { Text = textCurr.Substring(hpos, highlight.Length), TextColor = Color.FromHex("#0f9fe2") });
							textCurr = textCurr.Remove(0, hpos + highlight.Length);
						}
					}

					// Whatever follows the last match is added uncolored.
					if (!string.IsNullOrEmpty(textCurr))
					{
						text2.Spans.Add(new Span { Text = textCurr });
					}

					templateView.Text2.FormattedText = text2;
				}
				else
				{
					templateView.Text2.Text = model.Text2;
				}

				return templateView;
			}
		}

		#endregion
	}
}
