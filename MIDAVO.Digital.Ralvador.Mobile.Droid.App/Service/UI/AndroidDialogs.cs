/*
 * Sets the base Dialogs alert and confirm style id properties to fixed integer values in its
 * constructor.
 */
using MIDAVO.Digital.Mobile.Core.Service.UI;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Service.UI
{
    public class AndroidDialogs : Dialogs
    {
        public AndroidDialogs()
        {
            AlertAndroidStyleId = 2131886317;
            ConfirmAndroidStyleId = 2131886318;
        }
    }
}
