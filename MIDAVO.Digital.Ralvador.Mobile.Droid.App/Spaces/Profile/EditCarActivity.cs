using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using GalaSoft.MvvmLight.Helpers;
using Newtonsoft.Json;
using MIDAVO.Digital.Mobile.Core.Models;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Profile;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Core;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Extensions;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Spaces.Profile
{
    /// <summary>
    /// Edits a car's name, licence plate and photo.
    /// </summary>
    [Activity(Label = "ralvador", Theme = "@style/AppTheme.NoActionBar", ScreenOrientation = ScreenOrientation.Portrait)]
    public class EditCarActivity : ViewModelActivity<EditCarViewModel>
    {
        private const string ExtraKeyCar = "extra_key_car";
        private ImageView _image;

        public static Intent CreateIntent(Context context, CarModel model)
        {
            var intent = new Intent(context, typeof(EditCarActivity));
            intent.PutExtra(ExtraKeyCar, JsonConvert.SerializeObject(model));
            return intent;
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            var json = Intent?.GetStringExtra(ExtraKeyCar);
            if (!string.IsNullOrEmpty(json))
            {
                ViewModel.Initialize(JsonConvert.DeserializeObject<CarModel>(json));
            }

            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_edit_car);

            FindViewById<Toolbar>(Resource.Id.toolbar).Title = ViewModel.LocalizationCarCaption;
            FindViewById<TextView>(Resource.Id.edit_car_data_caption).Text = ViewModel.LocalizationDataCaption;
            FindViewById<TextView>(Resource.Id.edit_car_box_id).Text = ViewModel.BoxId;
            FindViewById<TextView>(Resource.Id.edit_car_contract).Text = ViewModel.ContractPeriod;

            var name = FindViewById<EditText>(Resource.Id.edit_car_name);
            name.Hint = ViewModel.LocalizationCarNameHint;
            name.Text = ViewModel.CarName;
            name.TextChanged += (sender, args) => ViewModel.CarName = name.Text;

            var plate = FindViewById<EditText>(Resource.Id.edit_car_license_plate);
            plate.Hint = ViewModel.LocalizationLicensePlateHint;
            plate.Text = ViewModel.LicensePlate;
            plate.TextChanged += (sender, args) => ViewModel.LicensePlate = plate.Text;

            _image = FindViewById<ImageView>(Resource.Id.edit_car_image);
            _image.FFLoad(ViewModel.CarImage, "ic_default_car_48");
            _image.SetCommand(ViewModel.PhotoCommand);

            var save = FindViewById<Button>(Resource.Id.edit_car_save);
            save.Text = ViewModel.LocalizationSaveChanges;
            save.SetCommand(ViewModel.SaveCommand);
        }

        protected override void OnMessage(string msg)
        {
            if (EditCarViewModel.MsgUpdateImage.Equals(msg))
            {
                _image.FFLoad(ViewModel.CarImage, "ic_default_car_48");
            }
        }
    }
}
