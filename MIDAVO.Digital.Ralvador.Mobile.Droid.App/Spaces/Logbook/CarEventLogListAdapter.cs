/*
 * Adapter for the paged car event list. It starts empty and grows only through Update, which
 * appends the rows beyond those it already holds. Each bind fills one row with the user's image,
 * name, date and address, plus a lock icon matching the event type.
 */
using System.Collections.Generic;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Common;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Extensions;
using MIDAVO.Digital.Mobile.Core.Enums;
using MIDAVO.Digital.Mobile.Core.Models;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Spaces.Logbook
{
    public class CarEventLogListAdapter : ListAdapter<CarEventLogModel, CarEventLogItemViewHolder>
    {
        private const string DefaultUserImage = "ic_default_user_48";

        /// <summary>
        /// Starts with an empty list; rows arrive only through Update.
        /// </summary>
        public CarEventLogListAdapter() : base(new List<CarEventLogModel>(), Resource.Layout.carlog_item)
        {
        }

        public CarEventLogListAdapter(IList<CarEventLogModel> models, string footerText) : base(models, footerText, Resource.Layout.carlog_item)
        {
        }

        /// <summary>
        /// Treats items as the full list so far and appends only its tail. Example: with 20 rows
        /// held and 35 items given, delta is 15, so items 20 to 34 are added and an insert of 15
        /// rows at position 20 is announced. When items is null, the same length or shorter,
        /// nothing changes, and rows already held are never replaced.
        /// </summary>
        public void Update(List<CarEventLogModel> items)
        {
            if (items != null)
            {
                int index = Models.Count;
                int total = items.Count;
                int delta = total - index;

                if (0 < delta)
                {
                    Models.AddRange(items.GetRange(index, delta));
                    NotifyItemRangeInserted(index, delta);
                }
            }
        }

        protected override CarEventLogItemViewHolder CreateViewHolder(Android.Views.View itemView, System.Action<int> clickAction)
        {
            var holder = new CarEventLogItemViewHolder(itemView, clickAction);
            return holder;
        }

        protected override void OnBindViewHolder(CarEventLogItemViewHolder holder, int position)
        {
            if ((0 <= position) && (position < Models.Count))
            {
                var model = Models[position];
                // FFLoad is given the image URL and a fallback image name. model.User is
                // dereferenced without a check.
                holder.UserImage.FFLoad(model.User.ImageUrl, DefaultUserImage);
                holder.TextView1.Text = model.NameDisplay;
                holder.TextView2.Text = model.DateDisplay;
                holder.TextView3.Text = model.Address;
                // Both icons are set on every bind because holders are recycled. Invisible rather
                // than Gone keeps their space, so the row does not shift, and other event types
                // show neither icon.
                holder.IconLockClosed.Visibility = (model.EventType == EventType.DoorsLocked) ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Invisible;
                holder.IconLockOpened.Visibility = (model.EventType == EventType.DoorsUnlocked) ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Invisible;
            }
        }
    }
}
