/*
 * Holds the image and text views of one runtime prerequisite row, looked up once when the holder
 * is created so binding only sets their values.
 */
using Android.Views;
using Android.Widget;
using System;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Common;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Spaces.Error
{
    class RuntimePreReqListItemViewHolder : ViewHolder
    {
        public RuntimePreReqListItemViewHolder(View view, Action<int> clickAction) : base(view, clickAction)
        {
            CheckBox = view.FindViewById<ImageView>(Resource.Id.row_runtime_prerequisites_image);
            Info = view.FindViewById<TextView>(Resource.Id.row_runtime_prerequisites_info);
        }

        public ImageView CheckBox { get; }

        public TextView Info { get; }
    }
}
