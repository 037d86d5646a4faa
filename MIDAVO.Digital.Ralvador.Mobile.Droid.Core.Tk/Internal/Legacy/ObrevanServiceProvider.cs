/*
 * Drives the wrapper library's asynchronous lock calls from .NET. GetLockState converts the lock
 * id into length-prefixed Base64, forwards it with callback wrappers and returns at once.
 * DownloadFirmware and UpgradeFirmware capture the SDK callbacks in local variables and poll with
 * Task.Delay until a callback sets their completed flag. Android status numbers are mapped to
 * StatusCode.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Ralvador.Tapkeywrapperlib;
using Java.Text;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.Core.Tk.Internal.Legacy {
    internal static class ObrevanServiceProvider {
        /// <summary>
        /// Maps each two-digit uppercase hex string, 00 to FF, to its byte. The static constructor
        /// fills it once, and lowercase digits are not keys.
        /// </summary>
        static readonly Dictionary<string, byte> HexIndex = new Dictionary<string, byte>();

        static ObrevanServiceProvider() {
            for(var i = 0; i <= 0xff; i++) HexIndex.Add(i.ToString("X2"), (byte)i);
        }

        /// <summary>
        /// Removes dashes, prefixes the byte count as two little-endian bytes, then Base64-encodes
        /// the result. For example, 0A-1B becomes 0A1B with count 2, so the hex is 0200 + 0A1B and
        /// the bytes 02 00 0A 1B encode to AgAKGw==. Lowercase hex, an odd digit count or null
        /// input throws inside the try and yields an empty string.
        /// </summary>
        public static string ConvertPrettyFormatToBase64Format(string pretty) {
            var result = string.Empty;

            try {
                pretty = pretty.Replace("-", "");

                var byteCount = (ushort)(pretty.Length / 2);
                // BitConverter.ToString gives dashed uppercase pairs, e.g. 02-00; stripping the
                // dashes lines them up with the HexIndex keys.
                pretty = BitConverter.ToString(new[] { (byte)(byteCount % 0x100), (byte)(byteCount / 0x100) }).Replace("-", "") + pretty;

                var bytes = new List<byte>();

                for(var i = 0; i < pretty.Length; i += 2)
                    bytes.Add(HexIndex[pretty.Substring(i, 2)]);

                result = Convert.ToBase64String(bytes.ToArray());
            }
            catch(Exception) {
            }

            return result;
        }

        /// <summary>
        /// Returns as soon as the SDK call is made. The outcome arrives later through onFinish (a
        /// LockStateInfo or null), onError and onFinally.
        /// </summary>
        public static void GetLockState(
            ObrevanSdkWrapper sdkWrapper,
            string physicalLockId,
            System.Action<LockStateInfo> onFinish,
            System.Action<Exception> onError,
            System.Action onFinally) {
            var base64 = ConvertPrettyFormatToBase64Format(physicalLockId);

            sdkWrapper.GetLockState(
                base64, 
                new Func.GetLockStateOnFinish(onFinish),
                new Func.GetLockStateOnException(onError),
                new CallbackActionFinally(onFinally));
        }

        /// <summary>
        /// Polls every 500 ms until either callback sets completed, then returns the package. The
        /// package stays null when the error callback fires, and if neither callback runs the loop
        /// keeps waiting.
        /// </summary>
        public static async Task<object> DownloadFirmware(ObrevanSdkWrapper sdkWrapper, string userId, string physicalLockId, string firmwareInfoId) {
            FirmwarePackage result = null;

            Exception exception = null;

            bool completed = false;

            sdkWrapper.DownloadFirmware(userId, physicalLockId, firmwareInfoId, new Func.DownloadFirmwareOnFinish(fwp =>
            {
                result = fwp;
                completed = true;
            }), new Func.DownloadFirmwareOnException(ex =>
            {
                completed = true;
                exception = ex;
            }), null);

            while(!completed) {
                await Task.Delay(System.TimeSpan.FromMilliseconds(500));
            }

            return result;
        }

        public delegate void FirmwareUpgradeProgressedEventHandler(object sender, FirmwareUpgradeProgressedEventArgs e);

        /// <summary>
        /// The event is static, so every subscriber sees progress from every UpgradeFirmware call;
        /// it is raised with a null sender.
        /// </summary>
        public static event FirmwareUpgradeProgressedEventHandler FirmwareUpgradeProgressed;

        /// <summary>
        /// Starts the upgrade at chunkIndex and checks once a second until the exception callback
        /// sets completed. The progress callback only records the latest progress and raises
        /// FirmwareUpgradeProgressed. A package that is not a FirmwarePackage returns at once with
        /// "Invalid firmware package", without calling the SDK.
        /// </summary>
        public  static async Task<Tuple<FirmwareUpgradeProgress, string>> UpgradeFirmware(
            ObrevanSdkWrapper sdkWrapper, string physicalLockId, object firmwarePackage,
            int chunkIndex,  System.Threading.CancellationTokenSource cancellationTokenSource) {
            FirmwareUpgradeProgress result = null;
            string message = "";

            bool completed = false;

            if (firmwarePackage is not FirmwarePackage fwPackage)
                return new Tuple<FirmwareUpgradeProgress, string>(null, "Invalid firmware package");

            sdkWrapper.UpgradeFirmware(physicalLockId, fwPackage, chunkIndex, new Func.UpgradeFirmwareOnProgress(progress =>
            {
                result = progress;
                FirmwareUpgradeProgressed?.Invoke(null, new FirmwareUpgradeProgressedEventArgs { Progress = progress });
            }), new Func.UpgradeFirmwareOnException(exception =>
            {
                message = exception.Message;
                completed = true;
            }), null);

            while (!completed) {
                await Task.Delay(TimeSpan.FromSeconds(1));
            }

            // Latest progress at or above 1 replaces the exception message with "Completed".
            if (result != null)
            {
                if (result.Progress >= 1)
                    message = "Completed";
            }

            return new Tuple<FirmwareUpgradeProgress, string>(result, message);
        }

        /// <summary>
        /// The hundreds group the codes by area. Any number not listed maps to Success, including
        /// gaps such as 202.
        /// </summary>
        public static StatusCode StatusCode2StatusCode(int androidStatusCode)
        {
            switch(androidStatusCode) {
                    case 0: return StatusCode.Success;
                    
                    //System
                    case 100: return StatusCode.InitFailure;
                    //CheckAppState
                    case 200: return StatusCode.CheckAppStateClientTooOld;
                    case 201: return StatusCode.CheckAppStateUpdateSuggested;
                    //Login
                    case 300: return StatusCode.LoginVerificationFailed;
                    case 301: return StatusCode.LoginUserAlreadyLoggedIn;
                    case 302: return StatusCode.LoginTooManyAttempts;
                    case 303: return StatusCode.LoginEmailAlreadyExists;
                    case 304: return StatusCode.LoginError;
                    case 305: return StatusCode.LoginGenericError;
                    //TriggerLock
                    case 400: return StatusCode.TriggerLockError;
                    //Upgrade Firmware
                    case 500: return StatusCode.UpgradeFirmwareError;
                    //CheckCommand
                    case 600: return StatusCode.LockCommandResultWrongLockMode;
                    case 601: return StatusCode.LockCommandResultLockVersionTooOldOrYoung;
                    case 602: return StatusCode.LockCommandResultLockNotWorking;
                    case 603: return StatusCode.LockCommandResultServerCommunicationError;
                    case 604: return StatusCode.LockCommandResultLockDateTimeInvalid;
                    case 605: return StatusCode.LockCommandResultUnauthorized;
                    case 606: return StatusCode.LockCommandResultLockCommunicationError;
                    case 607: return StatusCode.LockCommandResultUnknownTagType;
                    case 608: return StatusCode.LockCommandResultUserSpecificError;
                    case 609: return StatusCode.LockCommandResultTechnicalError;
                    //CheckUserCommand
                    case 700: return StatusCode.UserCommandResultUnauthorized;
                    case 701: return StatusCode.UserCommandResultServerCommunicationError;
                    case 702: return StatusCode.UserCommandResultNfcCommunicationError;
                    case 703: return StatusCode.UserCommandResultBindingError;
                    case 704: return StatusCode.UserCommandResultUnauthorizedAtThisTime;
                    case 705: return StatusCode.UserCommandResultLockNotFullyAssembled;
                    case 706: return StatusCode.UserCommandResultTechnicalError;
                    case 707: return StatusCode.UserCommandResultReauthenticationRequired;
                    case 708: return StatusCode.UserCommandResultLockDateTimeInvalid;
                    default : return StatusCode.Success;
            }
        }
    }
}
