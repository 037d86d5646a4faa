/*
 * Base for list row items, carrying a free-form Tag string.
 */
namespace MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Common
{
	public class ListItemBase
	{
		public string Tag { get; set; }
	}
}
