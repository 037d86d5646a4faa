/*
 * Builds the lab feature list as a RecyclerView over the view model's Models, with dividers and
 * one row per model. Tapping a row flips that model's Active flag in place and redraws the list.
 * The toggle therefore lives on the shared LabModel objects, not in the adapter.
 */
using Android.OS;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Lab;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Common;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Core;
using MIDAVO.Digital.Mobile.Core.Models.Lab;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Spaces.Lab
{
    public class LabMenuFragment : ViewModelFragment<LabViewModel>
    {
        private RecyclerView _recyclerView;
        private LabMenuListAdapter _adapter;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.fragment_list_imgwithtext2, container, false);
            if (view != null)
            {
                _recyclerView = view.FindViewById<RecyclerView>(Resource.Id.recyclerview);
                if (_recyclerView != null)
                {
                    var layoutManager = new LinearLayoutManager(Context);
                    var dividerDecoration = new ListDividerItemDecoration(Context, true, true);

                    _recyclerView.SetLayoutManager(layoutManager);
                    _recyclerView.AddItemDecoration(dividerDecoration);
                    // The adapter is given ViewModel.Models directly, so the handler below changes
                    // the same LabModel objects the view model holds.
                    _adapter = new LabMenuListAdapter(ViewModel.Models, Resource.Layout.labsettings_item);
                    _adapter.ItemSelected += (sender, model) =>
                    {
                        // The handler receives the model, not its position. So after the flag is
                        // flipped, the whole data set is refreshed to redraw that row's check
                        // mark.
                        model.Active = !model.Active;
                        var adapter = sender as LabMenuListAdapter;
                        if (adapter != null)
                        {
                            adapter.NotifyDataSetChanged();
                        }
                    };

                    _recyclerView.SetAdapter(_adapter);
                }
            }

            return view;
        }
    }
}
