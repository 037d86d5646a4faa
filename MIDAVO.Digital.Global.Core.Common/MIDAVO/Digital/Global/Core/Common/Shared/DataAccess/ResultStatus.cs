namespace MIDAVO.Digital.Global.Core.Common.Shared.DataAccess
{
    /// <summary>
    /// Error is 0, so an uninitialized status reads as a failure rather than success.
    /// </summary>
    public enum ResultStatus
    {
        /// <summary>
        ///     Error executing a function a web-service call
        /// </summary>
        Error = 0,
        /// <summary>
        ///     The Web-Service call or function has been executed successfully and without error.
        /// </summary>
        Ok = 1,
        /// <summary>
        ///     The Web-Service call has been canceled
        /// </summary>
        Cancelled = 2,
        /// <summary>
        /// The client has been offline
        /// </summary>
        Offline = 3,
        /// <summary>
        /// An error has occurred that did not affect the application's execution 
        /// </summary>
        SilentError = 4
    }
}
