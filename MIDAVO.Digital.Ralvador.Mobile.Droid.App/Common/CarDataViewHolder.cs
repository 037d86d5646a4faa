/*
 * Holds the two text views of one name/value row for a RecyclerView, looked up once when the
 * holder is created so that binding a row needs no further lookups.
 */
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Common
{
    public class CarDataViewHolder : RecyclerView.ViewHolder
    {
        public CarDataViewHolder(View itemView) : base(itemView)
        {
            Name = itemView.FindViewById<TextView>(Resource.Id.name);
            Value = itemView.FindViewById<TextView>(Resource.Id.value);
        }

        public TextView Name { get; }
        public TextView Value { get; }
    }
}
