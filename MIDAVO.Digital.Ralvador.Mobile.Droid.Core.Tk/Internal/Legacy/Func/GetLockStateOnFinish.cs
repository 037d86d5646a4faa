/*
 * Copies the manufacturer id, firmware type and firmware version from the wrapper library's
 * LockState into a LockStateInfo for the callback.
 */
using System;
using Com.Ralvador.Tapkeywrapperlib;
using Java.Lang;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.Core.Tk.Internal.Legacy.Func {
    internal class GetLockStateOnFinish : Java.Lang.Object, IFunc {
        readonly Action<LockStateInfo> _callback;

        public GetLockStateOnFinish(Action<LockStateInfo> callback) {
            _callback = callback;
        }

        public Java.Lang.Object Invoke(Java.Lang.Object obj) {
            try {
                // A null or non-LockState argument throws here or on the reads below. The catch
                // then gives the callback null, as it also does if the callback itself throws.
                var result = (Com.Ralvador.Tapkeywrapperlib.LockState)obj;

                _callback?.Invoke(new LockStateInfo {
                    ManufacturerId = result.ManufacturerId,
                    FwType = result.FwType,
                    FwVersion = result.FwVersion
                });
            }
            catch {
                _callback?.Invoke(null);
            }
            return null;
        }
    }
}
