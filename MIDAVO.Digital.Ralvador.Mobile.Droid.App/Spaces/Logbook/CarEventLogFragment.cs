/*
 * Shows the car event log as a paged list: a disclaimer text plus a RecyclerView backed by
 * CarEventLogListAdapter. A scroll listener asks the view model for more once the user nears the
 * end. New data arrives as a MsgUpdateList message, and the adapter then appends whatever of the
 * view model's Items lies beyond the rows it already holds. Tapping an event opens
 * CarEventLogInfoActivity for it, and resume and pause are forwarded to the view model's appearing
 * and disappearing hooks.
 */
using System;

using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Logbook;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Common;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Core;
using MIDAVO.Digital.Mobile.Core.Models;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Spaces.Logbook
{
    public class CarEventLogFragment : ViewModelFragment<LogbookViewModel>
    {
        private TextView _tvDisclaimer;
        private RecyclerView _recyclerView;
        private CarEventLogListAdapter _adapter;

        /// <summary>
        /// Raises LoadMore once the visible rows reach half a page before the end of the list.
        /// Example with page size 20 and 40 loaded rows: the threshold is 40 - 10 = 30, so it fires
        /// when first visible position plus visible count is 30 or more, such as 22 + 8. It is
        /// checked on every scroll callback, so LoadMore can be raised repeatedly before new rows
        /// arrive. With fewer loaded rows than half a page, the threshold is negative and nothing
        /// fires.
        /// </summary>
        public class ScrollListener : RecyclerView.OnScrollListener
        {
            private readonly LinearLayoutManager _layoutManager;
            private readonly int _pageSize;

            public event EventHandler LoadMore;

            public ScrollListener(LinearLayoutManager layoutManager, int pageSize)
            {
                _layoutManager = layoutManager;
                _pageSize = pageSize;
            }

            public override void OnScrolled(RecyclerView recyclerView, int dx, int dy)
            {
                int firstVisibleItem = _layoutManager.FindFirstVisibleItemPosition();
                int visibleItemCount = recyclerView.ChildCount;
                int totalItemCount = recyclerView.GetAdapter().ItemCount;
                // This is integer division, so an odd page size such as 15 gives a half of 7.
                int i = totalItemCount - (_pageSize / 2);
                bool more = (0 < totalItemCount) && (0 <= i) && !(i > (firstVisibleItem + visibleItemCount));

                if (more)
                {
                    LoadMore?.Invoke(this, null);
                }
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.fragment_carlog, container, false);
            if (view != null)
            {
                _tvDisclaimer = view.FindViewById<TextView>(Resource.Id.tv_disclaimer);
                if (_tvDisclaimer != null)
                {
                    _tvDisclaimer.Text = ViewModel.LocDisclaimer;
                }

                _recyclerView = view.FindViewById<RecyclerView>(Resource.Id.carlog_recyclerview);
                if (_recyclerView != null)
                {
                    var layoutManager = new LinearLayoutManager(Activity);
                    var dividerDecoration = new ListDividerItemDecoration(Activity, true, false) { MarginStart = 56, MarginEnd = 0 };

                    _recyclerView.SetLayoutManager(layoutManager);
                    _recyclerView.AddItemDecoration(dividerDecoration);
                    _adapter = new CarEventLogListAdapter();
                    // Selection goes to OnEventSelected, which opens the detail screen for the
                    // tapped event.
                    _adapter.ItemSelected += OnEventSelected;
                    _recyclerView.SetAdapter(_adapter);

                    // The page size the view model loads, so the half-page threshold matches it.
                    var pageScrollListener = new ScrollListener(layoutManager, LogbookViewModel.PageSize);
                    pageScrollListener.LoadMore += (object sender, EventArgs args) =>
                    {
                        ViewModel?.LoadMore();
                    };

                    _recyclerView.AddOnScrollListener(pageScrollListener);
                }
            }

            return view;
        }

        private void OnEventSelected(object sender, CarEventLogModel model)
        {
            if (model != null)
            {
                var intent = CarEventLogInfoActivity.CreateIntent(Context, model);
                StartActivity(intent);
            }
        }

        /// <summary>
        /// This is async void so the lifecycle override can await. The base call completes first,
        /// and no caller observes the awaited task.
        /// </summary>
        public override async void OnResume()
        {
            base.OnResume();
            await ViewModel.OnViewAppearingAsync();
        }

        public override async void OnPause()
        {
            base.OnPause();
            await ViewModel.OnViewDisappearingAsync();
        }

        protected override void OnMessage(string msg)
        {
            // Any other message is ignored. Update only appends rows past the adapter's current
            // count, so this handler suits a list that grows at its end.
            if (LogbookViewModel.MsgUpdateList.Equals(msg))
            {
                _adapter.Update(ViewModel.Items);
            }
        }
    }
}
