/*
 * Event codes with explicit, non-contiguous numbers grouped in ranges. default(EventType) is 0,
 * which matches no named member, so an unset value equals none of these cases.
 */
namespace MIDAVO.Digital.Global.Core.Common
{
    public enum EventType
    {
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
        GetCar = 20,
        CreateCar = 21,
        DeleteCar = 22,
        UpdateCar = 23,
        CreateUser = 30,
        DeleteUserAssignment = 31,
        EntityChanged = 80,
        EntityChangesAdded = 81,
        EntityChangesDeleted = 82,
        Common = 99
    }
}
