/*
 * List row item with two text lines and highlight strings for the second.
 */
using System.Collections.Generic;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Common
{
	public class ListItemText2 : ListItemBase
	{
		public string Text1 { get; set; }
		public string Text2 { get; set; }
		public List<string> Text2Highlights { get; set; }
	}
}
