/*
 * Base RecyclerView adapter that keeps its own list of models and inflates the same row layout for
 * every position, leaving holder creation and binding to a subclass. Each holder receives OnClick
 * as its click callback, which turns a row position back into a model and raises ItemSelected.
 * UpdateData swaps the list and redraws all rows.
 */
using System;
using System.Collections.Generic;
using Android.Views;
using AndroidX.RecyclerView.Widget;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Common
{
    /// <summary>
    /// A list of models shown in rows of one layout; a tapped row raises ItemSelected with its model.
    /// </summary>
    public abstract class ListAdapter<TModel, THolder> : RecyclerView.Adapter where THolder : ViewHolder
    {
        private readonly int _itemResourceId;

        protected ListAdapter(IList<TModel> models, int itemResourceId)
        {
            // A List<TModel> is kept as the same instance, so the caller's later changes show up
            // here; any other IList is copied, and null becomes an empty list.
            Models = models as List<TModel> ?? new List<TModel>(models ?? new List<TModel>());
            _itemResourceId = itemResourceId;
        }

        protected ListAdapter(IList<TModel> models, string footerText, int itemResourceId) : this(models, itemResourceId)
        {
            FooterText = footerText;
        }

        public event EventHandler<TModel> ItemSelected;

        protected List<TModel> Models { get; private set; }

        protected string FooterText { get; }

        public override int ItemCount => Models.Count;

        public void UpdateData(IList<TModel> models)
        {
            Models = models as List<TModel> ?? new List<TModel>(models ?? new List<TModel>());
            NotifyDataSetChanged();
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // attachToRoot is false because the RecyclerView adds the row itself.
            var itemView = LayoutInflater.From(parent.Context).Inflate(_itemResourceId, parent, false);
            return CreateViewHolder(itemView, OnClick);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // A holder of another type reaches the subclass as null.
            OnBindViewHolder(holder as THolder, position);
        }

        protected abstract THolder CreateViewHolder(View itemView, Action<int> clickAction);

        protected abstract void OnBindViewHolder(THolder holder, int position);

        private void OnClick(int position)
        {
            // Ignores positions outside the list, e.g. -1 or an index past the end after
            // UpdateData shrank the list.
            if (0 <= position && position < Models.Count)
            {
                ItemSelected?.Invoke(this, Models[position]);
            }
        }
    }
}
