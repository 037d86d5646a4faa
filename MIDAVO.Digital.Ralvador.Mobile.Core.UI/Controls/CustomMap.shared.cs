/*
 * A Map that raises MapRendered whenever InvokeMapRendered is called.
 */
using System;
using Xamarin.Forms.Maps;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.UI.Controls
{
    public class CustomMap : Map
    {
        public event EventHandler MapRendered; 
        /// <summary>
        /// Does nothing when no handler is subscribed.
        /// </summary>
        public void InvokeMapRendered() => MapRendered?.Invoke(this, EventArgs.Empty);
    }
}
