/*
 * Code-behind for a XAML-compiled resource dictionary, filled from its markup when constructed.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.UI.Styles {
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class Brushes : ResourceDictionary {
		public Brushes() {
			// Without this call the dictionary stays empty.
			InitializeComponent();
		}
	}
}
