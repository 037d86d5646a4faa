/*
 * Binds log entries into two-line rows: the timestamp in the current culture's general date and
 * long time format, with the message below. The image frame and every disclosure indicator are
 * hidden, so rows show text only.
 */
using System;
using System.Collections.Generic;

using Android.Views;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Common;
using MIDAVO.Digital.Mobile.Core.Models;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Spaces.Logger
{
    public class LoggerListAdapter : ListAdapter<LogEntryModel, RowImgWithText2ViewHolder>
    {
        public LoggerListAdapter(IList<LogEntryModel> models, int itemResourceId) : base(models, itemResourceId)
        {
        }

        protected override RowImgWithText2ViewHolder CreateViewHolder(View itemView, Action<int> clickAction)
        {
            return new RowImgWithText2ViewHolder(itemView, clickAction);
        }

        protected override void OnBindViewHolder(RowImgWithText2ViewHolder holder, int position)
        {
            // A position outside 0 to Count-1 leaves the holder as it was.
            if ((0 <= position) && (position < Models.Count))
            {
                var model = Models[position];
                if (holder != null)
                {
                    holder.Text1.Text = model.Timestamp.ToString("G");
                    holder.Text2.Text = model.Message;
                    holder.ImageFrame.Visibility = ViewStates.Gone;
                    holder.DisclosureHideAll();
                }
            }
        }
    }
}
