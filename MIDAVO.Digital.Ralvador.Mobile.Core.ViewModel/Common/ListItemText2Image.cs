/*
 * List row item with two text lines and an image string.
 */
namespace MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Common
{
	public class ListItemText2Image : ListItemBase
	{
		public string Text1 { get; set; }
		public string Text2 { get; set; }
		public string Image { get; set; }
	}
}
