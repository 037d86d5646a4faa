/*
 * Holds the row views of one car log list item. They are looked up once by id when the holder is
 * created, so CarEventLogListAdapter can fill them on each bind without searching the layout
 * again. The click action is handed to the base ViewHolder.
 */
using System;
using Android.Views;
using Android.Widget;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Common;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Spaces.Logbook
{
    public class CarEventLogItemViewHolder : ViewHolder
    {
        public CarEventLogItemViewHolder(View view, Action<int> clickAction) : base(view, clickAction)
        {
            UserImage = view.FindViewById<ImageView>(Resource.Id.GeneralListRowUserImage);
            TextView1 = view.FindViewById<TextView>(Resource.Id.GeneralListRowText1);
            TextView2 = view.FindViewById<TextView>(Resource.Id.GeneralListRowText2);
            TextView3 = view.FindViewById<TextView>(Resource.Id.GeneralListRowText3);
            IconLockClosed = view.FindViewById<ImageView>(Resource.Id.GeneralListRowLockClosed);
            IconLockOpened = view.FindViewById<ImageView>(Resource.Id.GeneralListRowLockOpened);
        }

        /// <summary>
        /// Each property is null if the row layout lacks the matching id, and the adapter uses them
        /// without checks.
        /// </summary>
        public ImageView UserImage
        {
            get;
        }

        public TextView TextView1
        {
            get;
        }

        public TextView TextView2
        {
            get;
        }

        public TextView TextView3
        {
            get;
        }

        public ImageView IconLockClosed
        {
            get;
        }

        public ImageView IconLockOpened
        {
            get;
        }
    }
}
