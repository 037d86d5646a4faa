/*
 * Flags roles are powers of two, so they combine; for example, Owner | CoOwner is 6, and 0 has no
 * name.
 */
namespace MIDAVO.Digital.Global.Core.Common
{
    using System;

    [Flags]
    public enum UserRoles
    {
        Unauthorized = 1,
        Owner = 2,
        CoOwner = 4,
        User = 8
    }
}
