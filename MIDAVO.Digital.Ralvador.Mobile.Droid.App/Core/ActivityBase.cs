using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using Plugin.Permissions;
using MIDAVO.Digital.Ralvador.Mobile.Core.Infrastructure;
using Xamarin.Essentials;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Core
{
    public class ActivityBase : AppCompatActivity
    {
        public ActivityBase()
        { }

        protected ActivityBase(System.IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        { }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            // Both permission libraries get the result, since each one waits for its own pending
            // requests.
            PermissionsImplementation.Current.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        /// <summary>
        /// The toolbar up arrow closes the screen rather than navigating up the hierarchy.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                Finish();
                return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// fix text sizes to the android default 14sp and ignore the fontsize settings
        /// </summary>
        /// <param name="context"></param>
        protected override void AttachBaseContext(Context context)
        {
            var newContext = context;
            // The context is replaced only when it has a configuration; otherwise the system
            // context is used unchanged.
            if (context?.Resources?.Configuration is { } configuration)
            {
                //fix text sizes to the android default 14sp and ignore the fontsize settings
                var newConfiguration = new Android.Content.Res.Configuration(context.Resources.Configuration)
                {FontScale = 1};
                // The new context is made from the application context, so it takes only the
                // configuration from the activity's context.
                newContext = Android.App.Application.Context.CreateConfigurationContext(newConfiguration);
            }
            
            base.AttachBaseContext(newContext);
        }

        protected void SetupToolbar(AndroidX.AppCompat.Widget.Toolbar toolbar, string title, int colorRes)
        {
            if (toolbar != null)
            {
                SetSupportActionBar(toolbar);

                var actionBar = SupportActionBar;

                // Without a title, the up arrow is not enabled either, so such screens get no back
                // button in the toolbar.
                if (actionBar != null && !string.IsNullOrEmpty(title))
                {
                    //for now, we do not use AndroidX.AppCompat.Widget.Toolbar properties 'Title' and 'TitleTextColor'
                    //to show the title since it had some issue preventing the display the title on the left (Design first, Dev second).
                    actionBar.Title = title;
                    actionBar.SetDisplayHomeAsUpEnabled(true);
                }
            }
        }
    }
}
