/*
 * Binds runtime prerequisite models into list rows. A met prerequisite shows grey text with its
 * check image visible. An unmet one shows red text with the image hidden. Both colors are read
 * once from the context's resources in the constructor.
 */
using Android.Content;
using AndroidX.Core.Content;
using System;
using System.Collections.Generic;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Error;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Common;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Spaces.Error
{
    class RuntimePreReqListAdapter : ListAdapter<RuntimePrerequisitesViewModel.PreReqModel, RuntimePreReqListItemViewHolder>
    {
        private readonly Android.Graphics.Color _colorGrey;
        private readonly Android.Graphics.Color _colorRed;

        public RuntimePreReqListAdapter(Context context, List<RuntimePrerequisitesViewModel.PreReqModel> models, int itemResourceId) : base(models, itemResourceId)
        {
            // Colors are resolved here once rather than for every bound row.
            _colorGrey = new Android.Graphics.Color(ContextCompat.GetColor(context, Resource.Color.grey));
            _colorRed = new Android.Graphics.Color(ContextCompat.GetColor(context, Resource.Color.red));
        }

        protected override void OnBindViewHolder(RuntimePreReqListItemViewHolder holder, int position)
        {
            // Positions outside the current model list are ignored.
            if (0 <= position && position < Models.Count)
            {
                RuntimePrerequisitesViewModel.PreReqModel item = Models[position];
                if (holder != null)
                {
                    holder.Info.Text = item.Info;
                    holder.Info.SetTextColor(item.StatusOk ? _colorGrey : _colorRed);
                    // Invisible rather than Gone keeps the image's space, so the text stays in the
                    // same place in every row.
                    holder.CheckBox.Visibility = item.StatusOk ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Invisible;
                }
            }
        }

        protected override RuntimePreReqListItemViewHolder CreateViewHolder(Android.Views.View itemView, Action<int> clickAction)
        {
            return new RuntimePreReqListItemViewHolder(itemView, clickAction);
        }
    }
}
