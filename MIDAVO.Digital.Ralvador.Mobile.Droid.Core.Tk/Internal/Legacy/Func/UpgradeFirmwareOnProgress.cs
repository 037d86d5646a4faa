/*
 * Copies a Java firmware-upgrade progress object into the .NET FirmwareUpgradeProgress model and
 * forwards it to the callback. If the object is null or of another type, the copy throws and the
 * callback receives null instead.
 */
using System;
using Com.Ralvador.Tapkeywrapperlib;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.Core.Tk.Internal.Legacy.Func
{
    internal class UpgradeFirmwareOnProgress : Java.Lang.Object, IFunc
    {
        private readonly Action<FirmwareUpgradeProgress> _callback;

        public UpgradeFirmwareOnProgress(Action<FirmwareUpgradeProgress> callback)
        {
            _callback = callback;
        }

        public Java.Lang.Object Invoke(Java.Lang.Object firmwareUpdateProgress)
        {
            try
            {
                var progress = (Com.Ralvador.Tapkeywrapperlib.FirmwareUpgradeProgress) firmwareUpdateProgress;
                // NofChunksCompleted becomes NumberOfChunksCompleted; the other two values copy
                // across unchanged.
                var firmwareUpdateProgress1 = new FirmwareUpgradeProgress
                {
                    NumberOfChunksCompleted = progress.NofChunksCompleted,
                    Progress = progress.Progress,
                    HasActivationStarted = progress.HasActivationStarted,
                };
                _callback?.Invoke(firmwareUpdateProgress1);
            }
            catch
            {
                // Callers must therefore handle a null progress value.
                _callback?.Invoke(null);
            }

            return null;
        }
    }
}
