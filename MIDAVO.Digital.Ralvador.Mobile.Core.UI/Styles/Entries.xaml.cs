/*
 * Code-behind for a resource dictionary whose XAML is compiled at build time; construction loads
 * its resources.
 */
namespace MIDAVO.Digital.Ralvador.Mobile.Core.UI.Styles
{
	using Xamarin.Forms;
	using Xamarin.Forms.Xaml;

	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class Entries : ResourceDictionary
	{
		public Entries()
		{
			// Without this call the dictionary stays empty.
			this.InitializeComponent();
		}
	}
}
