/*
 * Fragment that shows the user's digital keys, each with a status marker, plus a refresh button,
 * reusing the upgrade-needed layout. OnCreateView fills in localized texts from the view model and
 * routes a tap on the info text to MoreInfoCommand and the button to RefreshKeysCommand. It gives
 * the RecyclerView an empty adapter and binds ViewModel.Items, so each change pushes the new list
 * into the adapter. The nested adapter maps each item to a two-line image row and shows one status
 * marker chosen by the key status.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using GalaSoft.MvvmLight.Helpers;
using System;
using System.Collections.Generic;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Error;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Common;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Core;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Extensions;
using static MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Error.DigitalKeyViewModel;
using static MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Error.DigitalKeyViewModel.DigitalKeyListItem;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Spaces.Error
{
    public class DigitalKeyFragment : ViewModelFragment<DigitalKeyViewModel>
    {
        private Button _btnRefreshKeys;
        private DigitalKeyListAdapter _listAdapter;
        private RecyclerView _recyclerView;
        private TextView _tvCaption;
        private TextView _tvInfo;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.fragment_upgrade_needed, container, false);
            if (view != null)
            {
                _tvCaption = view.FindViewById<TextView>(Resource.Id.fragment_upgrade_needed_caption);
                if (_tvCaption != null)
                {
                    _tvCaption.Text = ViewModel.LocTitle;
                }

                _tvInfo = view.FindViewById<TextView>(Resource.Id.fragment_upgrade_needed_info);
                if (_tvInfo != null)
                {
                    // The info text is the base message followed by the extra text, and that extra
                    // text is highlighted to mark the tappable part.
                    string text = ViewModel.LocInfo + " " + ViewModel.LocInfoMore;
                    _tvInfo.SetTextWithHighlight(text, ViewModel.LocInfoMore);
                }

                _btnRefreshKeys = view.FindViewById<Button>(Resource.Id.fragment_upgrade_needed_button);
                if (_btnRefreshKeys != null)
                {
                    _btnRefreshKeys.Text = ViewModel.LocRefresh;
                }

                if (_tvInfo != null)
                {
                    // Exceptions from the command are swallowed so a tap on the text cannot bring
                    // down the screen.
                    _tvInfo.Click += (sender, args) =>
                    {
                        try
                        {
                            ViewModel.MoreInfoCommand.Execute(null);
                        }
                        catch (Exception ex)
                        {
                            // Ignore
                        }
                    };
                }

                _recyclerView = view.FindViewById<RecyclerView>(Resource.Id.fragment_upgrade_needed_recycler);
                if (_recyclerView != null)
                {
                    var layoutManager = new LinearLayoutManager(Activity);
                    var dividerDecorator = new ListDividerItemDecoration(Activity, true, true);
                    _recyclerView.SetLayoutManager(layoutManager);
                    _recyclerView.AddItemDecoration(dividerDecorator);
                    // The adapter starts with no rows; they arrive through the Items binding
                    // below.
                    _listAdapter = new DigitalKeyListAdapter(new List<DigitalKeyListItem>());
                    _recyclerView.SetAdapter(_listAdapter);
                }

                // The binding is kept in RetainList so it stays referenced as long as the fragment
                // does; each change of Items replaces the adapter's data.
                RetainList.Add(this.SetBinding(() => ViewModel.Items).WhenSourceChanges(() =>
                {
                    _listAdapter.UpdateData(ViewModel.Items);
                }));

                // A click on the button runs RefreshKeysCommand.
                _btnRefreshKeys.SetCommand(ViewModel.RefreshKeysCommand);
            }

            return view;
        }

        /// <summary>
        /// Adapter for key rows using the row_image_with_text_2 layout and its view holder.
        /// </summary>
        public class DigitalKeyListAdapter : ListAdapter<DigitalKeyListItem, RowImgWithText2ViewHolder>
        {
            public DigitalKeyListAdapter(IList<DigitalKeyListItem> models) : base(models, Resource.Layout.row_image_with_text_2)
            {
            }

            protected override RowImgWithText2ViewHolder CreateViewHolder(View itemView, Action<int> clickAction)
            {
                return new RowImgWithText2ViewHolder(itemView, clickAction);
            }

            protected override void OnBindViewHolder(RowImgWithText2ViewHolder holder, int position)
            {
                // Positions outside the current model list are ignored.
                if (0 <= position && position < Models.Count)
                {
                    DigitalKeyListItem item = Models[position];
                    if (holder != null)
                    {
                        holder.Text1.Text = item.Title;
                        holder.Text2.Text = item.Desc;
                        holder.Image.FFLoad(item.Img, "ic_default_car_48");

                        // Holders are recycled, so every marker is hidden first; otherwise a
                        // marker left from a previous item could remain next to the new one.
                        holder.DisclosureHideAll();

                        switch(item.Status)
                        {
                            case KeyStatus.Ok:
                            {
                                holder.DisclosureStatusOk.Visibility = ViewStates.Visible;
                                break;
                            }

                            case KeyStatus.Warning:
                            {
                                holder.DisclosureStatusWarning.Visibility = ViewStates.Visible;
                                break;
                            }

                            // Error and Undefined share the error marker; any other status leaves
                            // all markers hidden.
                            case KeyStatus.Error:
                            case KeyStatus.Undefined:
                            {
                                holder.DisclosureStatusError.Visibility = ViewStates.Visible;
                                break;
                            }
                        }
                    }
                }
            }
        }
    }
}
