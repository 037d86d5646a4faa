/*
 * Builds the logger screen's list: it inflates the fragment layout, gives the RecyclerView a
 * vertical linear layout with padded dividers, and binds it to the view model's Entries through a
 * LoggerListAdapter that renders each entry with the entry item layout.
 */
using Android.OS;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Logger;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Common;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Core;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Spaces.Logger
{
    public class LoggerFragment : ViewModelFragment<LoggerViewModel>
    {
        private LoggerListAdapter _adapter;
        private RecyclerView      _recyclerView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // attachToRoot is false because the fragment manager adds the returned view to the
            // container itself.
            View view = inflater.Inflate(Resource.Layout.fragment_logger, container, false);
            if (view != null)
            {
                // Logger entry list
                _recyclerView = view.FindViewById<RecyclerView>(Resource.Id.rec_logger_list);
                // If the layout has no list view, no adapter is created and _adapter stays null.
                if (_recyclerView != null)
                {
                    var layoutManager = new LinearLayoutManager(Context);
                    var divider       = new ListDividerItemDecoration(Context, usePaddingLeft: true, usePaddingRight: true);
                    _recyclerView.SetLayoutManager(layoutManager);
                    _recyclerView.AddItemDecoration(divider);

                    _adapter = new LoggerListAdapter(ViewModel.Entries, Resource.Layout.item_logger_entry);
                    _recyclerView.SetAdapter(_adapter);
                }
            }

            return view;
        }
    }
}
