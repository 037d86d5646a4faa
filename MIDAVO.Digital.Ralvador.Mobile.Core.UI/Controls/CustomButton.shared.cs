/*
 * Defines a Button subclass that adds its own plain enabled flag.
 */
using Xamarin.Forms;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.UI.Controls
{
    public class CustomButton : Button 
    {
        public bool IsEnabled { get; set; }
    }
}
