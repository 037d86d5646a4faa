using Android.Content;
using AndroidX.RecyclerView.Widget;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Common
{
    /// <summary>
    /// Divider line between list rows, inset by the list's padding where asked and by the margins.
    /// </summary>
    public class ListDividerItemDecoration : RecyclerView.ItemDecoration
    {
        public ListDividerItemDecoration(Context context, bool usePaddingLeft, bool usePaddingRight)
        {
            UsePaddingLeft = usePaddingLeft;
            UsePaddingRight = usePaddingRight;
        }

        public bool UsePaddingLeft { get; }
        public bool UsePaddingRight { get; }
        public int MarginStart { get; set; }
        public int MarginEnd { get; set; }
    }
}
