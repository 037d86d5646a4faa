/*
 * Backs a build-time-compiled XAML resource dictionary whose entries are defined in markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace MIDAVO.Digital.Ralvador.Mobile.Core.UI.Styles
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class Buttons : ResourceDictionary
	{
		public Buttons()
		{
			// Loads the markup entries; without this call the dictionary stays empty.
			InitializeComponent();
		}
	}
}
