using System;
using Android.Views;
using AndroidX.RecyclerView.Widget;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Common
{
    /// <summary>
    /// Row holder of a ListAdapter: a tap on the row reports the row's position.
    /// </summary>
    public class ViewHolder : RecyclerView.ViewHolder
    {
        public ViewHolder(View itemView, Action<int> clickAction) : base(itemView)
        {
            itemView.Click += (sender, args) => clickAction?.Invoke(AdapterPosition);
        }
    }
}
