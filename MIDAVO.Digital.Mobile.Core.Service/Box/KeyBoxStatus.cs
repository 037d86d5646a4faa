namespace MIDAVO.Digital.Mobile.Core.Service.Box
{
    /// <summary>
    /// Outcome reported by a box after a trigger.
    /// </summary>
    public enum KeyBoxStatus
    {
        /// <summary>
        /// Default value when no status has been determined.
        /// </summary>
        Undefined,

        /// <summary>
        /// the box has a genuine cookie, but did not decide on the key
        /// The key has been presented and authenticated, but the result is not known yet.
        /// </summary>
        Open,

        /// <summary>
        /// The box has NOT a genuine cookie, or the cam stayed closed.
        /// Either because no key have been presented, or the key was not genuine.
        /// After lock, the box cams to the initial (closed) position as soon as the authentication fails.
        /// </summary>
        Closed,

        /// <summary>
        /// The box is in an open state because the key was presented and had
        /// the genuine access right. The problem is that the box has an open drawer.
        /// We do not know (and config can not be set) to determine if a cam has been opened as well or not.
        /// The values: Open, Closed, DrawerOpen, are by design.
        /// However, if the access right indicates that the cam has to be opened as well, on a lock action
        /// the cam will NOT be locked although we have authenticated and locked the user's key.
        /// On the next operation, the responsible feature service has to timeout the authentication
        /// and re-select to get a new authenticated feature instance.
        /// </summary>
        DrawerOpen,

        Error,
        TimeOut,
        WrongAccess,
        CoverOpen,
        Unlocked = Open,
        Locked = Closed,
    }
}
