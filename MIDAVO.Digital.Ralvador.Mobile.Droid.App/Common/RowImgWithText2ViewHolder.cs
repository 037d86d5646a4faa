using System;
using Android.Views;
using Android.Widget;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Common
{
    /// <summary>
    /// Row with an image, two lines of text and one of several disclosure icons.
    /// </summary>
    public class RowImgWithText2ViewHolder : ViewHolder
    {
        public RowImgWithText2ViewHolder(View view, Action<int> clickAction) : base(view, clickAction)
        {
            ImageFrame = view.FindViewById(Resource.Id.GeneralListRowImageFrame);
            Image = view.FindViewById<ImageView>(Resource.Id.GeneralListRowImage);
            Text1 = view.FindViewById<TextView>(Resource.Id.GeneralListRowText1);
            Text2 = view.FindViewById<TextView>(Resource.Id.GeneralListRowText2);
            DisclosureStatusOk = view.FindViewById(Resource.Id.GeneralListRowDisclosureStatusOk);
            DisclosureStatusWarning = view.FindViewById(Resource.Id.GeneralListRowDisclosureStatusWarning);
            DisclosureStatusError = view.FindViewById(Resource.Id.GeneralListRowDisclosureStatusError);
            DisclosureChecked = view.FindViewById(Resource.Id.GeneralListRowDisclosureChecked);
            DisclosureUnchecked = view.FindViewById(Resource.Id.GeneralListRowDisclosureUnchecked);
        }

        public View ImageFrame { get; }
        public ImageView Image { get; }
        public TextView Text1 { get; }
        public TextView Text2 { get; }
        public View DisclosureStatusOk { get; }
        public View DisclosureStatusWarning { get; }
        public View DisclosureStatusError { get; }
        public View DisclosureChecked { get; }
        public View DisclosureUnchecked { get; }

        public void DisclosureHideAll()
        {
            DisclosureStatusOk.Visibility = ViewStates.Gone;
            DisclosureStatusWarning.Visibility = ViewStates.Gone;
            DisclosureStatusError.Visibility = ViewStates.Gone;
            DisclosureChecked.Visibility = ViewStates.Gone;
            DisclosureUnchecked.Visibility = ViewStates.Gone;
        }
    }
}
