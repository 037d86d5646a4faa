/*
 * Public result codes for the legacy wrapper layer. Success is zero, and the remaining codes are
 * grouped by name prefix into init, app-state check, login, trigger-lock, firmware-upgrade,
 * lock-command and user-command failures.
 */
namespace MIDAVO.Digital.Ralvador.Mobile.Droid.Core.Tk.Internal.Legacy
{
    public enum StatusCode
    {
        /// <summary>
        /// Because Success is zero, an uninitialised StatusCode field reads as Success.
        /// </summary>
        Success = 0,
        InitFailure = 1,
        CheckAppStateClientTooOld = 2,
        CheckAppStateUpdateSuggested = 3,
        CheckAppStateError = 4,
        LoginVerificationFailed = 5,
        LoginUserAlreadyLoggedIn = 6,
        LoginTooManyAttempts = 7,
        LoginEmailAlreadyExists = 8,
        LoginError = 9,
        LoginGenericError = 10,
        /// <summary>
        /// The trigger-lock finish adapter reports this code when the library's result is missing a
        /// code or cannot be converted.
        /// </summary>
        TriggerLockError = 11,
        UpgradeFirmwareError = 12,
        LockCommandResultWrongLockMode = 13,
        LockCommandResultLockVersionTooOldOrYoung = 14,
        LockCommandResultLockNotWorking = 15,
        LockCommandResultServerCommunicationError = 16,
        LockCommandResultLockDateTimeInvalid = 17,
        LockCommandResultUnauthorized = 18,
        LockCommandResultLockCommunicationError = 19,
        LockCommandResultUnknownTagType = 20,
        LockCommandResultUserSpecificError = 21,
        LockCommandResultTechnicalError = 22,
        UserCommandResultUnauthorized = 23,
        UserCommandResultServerCommunicationError = 24,
        UserCommandResultNfcCommunicationError = 25,
        UserCommandResultBindingError = 26,
        UserCommandResultUnauthorizedAtThisTime = 27,
        UserCommandResultLockNotFullyAssembled = 28,
        UserCommandResultTechnicalError = 29,
        UserCommandResultReauthenticationRequired = 30,
        UserCommandResultLockDateTimeInvalid = 31,
    }
}
