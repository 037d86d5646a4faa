/*
 * Event kinds with explicit numbers, grouped in ranges: 1–16 car and access actions, 20–23 car
 * records, 30–31 users, and 80–82 entity changes.
 */
namespace MIDAVO.Digital.Mobile.Core.Enums
{
    public enum EventType
    {
        Unknown = 0,
        CommandSent = 1,
        Closed = 2,
        DoorsLocked = 3,
        DoorsUnlocked = 4,
        Position = 5,
        InitalUnlock = 6,
        FinalLock = 7,
        OpenCar = 8,
        CloseCar = 9,
        TriggerLock = 10,
        CreateGrant = 11,
        RevokeGrant = 12,
        CreateAccessToken = 13,
        StartTrip = 14,
        StopTrip = 15,
        DrawerOpen = 16,
        /// <summary>
        /// Numbers 17–19, 24–29, 32–79 and 83–98 have no member, so casting them gives an unnamed
        /// value.
        /// </summary>
        GetCar = 20,
        CreateCar = 21,
        DeleteCar = 22,
        UpdateCar = 23,
        CreateUser = 30,
        DeleteUserAssignment = 31,
        EntityChanged = 80,
        EntityChangesAdded = 81,
        EntityChangesDeleted = 82,
        Common = 99,
        TriggerLockFailed = 100,
    }
}
