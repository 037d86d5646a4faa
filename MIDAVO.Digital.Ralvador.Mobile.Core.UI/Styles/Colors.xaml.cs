/*
 * Backs a build-time-compiled XAML resource dictionary whose entries are defined in markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace MIDAVO.Digital.Ralvador.Mobile.Core.UI.Styles
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class Colors : ResourceDictionary
	{
		public Colors()
		{
			// Adds the markup-defined entries; without it, lookups find nothing.
			InitializeComponent();
		}
	}
}
