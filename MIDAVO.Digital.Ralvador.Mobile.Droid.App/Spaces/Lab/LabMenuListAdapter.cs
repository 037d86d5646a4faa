/*
 * Binds LabModel items into title and description rows. The image frame is hidden, and a checked
 * or unchecked disclosure shows whether each model is Active.
 */
using System.Collections.Generic;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Common;
using MIDAVO.Digital.Mobile.Core.Models.Lab;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Spaces.Lab
{
    public class LabMenuListAdapter : ListAdapter<LabModel, RowImgWithText2ViewHolder>
    {
        public LabMenuListAdapter(IList<LabModel> models, int itemResourceId) : base(models, itemResourceId)
        {
        }

        protected override RowImgWithText2ViewHolder CreateViewHolder(Android.Views.View itemView, System.Action<int> clickAction)
        {
            return new RowImgWithText2ViewHolder(itemView, clickAction);
        }

        protected override void OnBindViewHolder(RowImgWithText2ViewHolder holder, int position)
        {
            // A position outside 0 to Count-1 leaves the holder untouched.
            if ((0 <= position) && (position < Models.Count))
            {
                var model = Models[position];
                if (holder != null)
                {
                    holder.Text1.Text = model.Title;
                    holder.Text2.Text = model.Description;
                    holder.ImageFrame.Visibility = Android.Views.ViewStates.Gone;

                    // All disclosures are hidden first because a recycled holder may still show
                    // the previous row's state. Exactly one of checked or unchecked is then shown.
                    if (model.Active)
                    {
                        holder.DisclosureHideAll();
                        holder.DisclosureChecked.Visibility = Android.Views.ViewStates.Visible;
                    }
                    else
                    {
                        holder.DisclosureHideAll();
                        holder.DisclosureUnchecked.Visibility = Android.Views.ViewStates.Visible;
                    }
                }
            }
        }
    }
}
