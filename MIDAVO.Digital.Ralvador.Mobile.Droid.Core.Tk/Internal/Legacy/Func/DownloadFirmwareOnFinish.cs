/*
 * Casts the Java argument to FirmwarePackage and passes it to the callback, then returns null to
 * Java. If anything in the try throws, including the callback itself, the callback is given null
 * instead.
 */
using System;
using Com.Ralvador.Tapkeywrapperlib;
using Java.Lang;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.Core.Tk.Internal.Legacy.Func {
    internal class DownloadFirmwareOnFinish : Java.Lang.Object, IFunc {
        readonly Action<FirmwarePackage> _callback;

        public DownloadFirmwareOnFinish(Action<FirmwarePackage> callback) {
            _callback = callback;
        }

        public Java.Lang.Object Invoke(Java.Lang.Object package) {
            try {
                var result = (FirmwarePackage)package;
                _callback?.Invoke(result);
            } 
            catch {
                _callback?.Invoke(null);
            }

            return null;
        }
    }
}
