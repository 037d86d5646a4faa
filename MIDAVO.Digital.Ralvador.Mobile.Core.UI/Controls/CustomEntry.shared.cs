/*
 * Defines an Entry subclass that adds no members of its own.
 */
using Xamarin.Forms;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.UI.Controls
{
    public class CustomEntry : Entry
    {
    }
}
