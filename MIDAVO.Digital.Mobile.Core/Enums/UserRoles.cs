/*
 * Each role is one distinct bit, 0x02 through 0x10; zero names no role.
 */
namespace MIDAVO.Digital.Mobile.Core.Enums
{
    public enum UserRoles
    {
        Owner = 0x02,
        CoOwner = 0x04,
        User = 0x08,
        None = 0x10
    }
}
