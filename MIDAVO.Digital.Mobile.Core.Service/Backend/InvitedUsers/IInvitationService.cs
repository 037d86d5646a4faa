using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MIDAVO.Digital.Mobile.Core.Models;

namespace MIDAVO.Digital.Mobile.Core.Service.Backend.InvitedUsers;

/// <summary>
/// Service for handling seat invitations.
/// </summary>
public interface IInvitedUserService
{
    /// <summary>
    /// Gets a list of <see cref="InvitedUser"/> of the given <paramref name="carId"/>.
    /// </summary>
    /// <param name="carId">ID of the car.</param>
    /// <returns>List of <see cref="InvitedUser"/>.</returns>
    Task<ServiceResult<List<InvitedUser>>> GetInvitedUsers(int carId);

    /// <summary>
    /// Sends an email to the owner so he can invite the current user.
    /// </summary>
    /// <param name="userId">User Id.</param>
    /// <param name="carId">Car Id.</param>
    /// <returns>Unique Id of the invitation request.</returns>
    Task<ServiceResult<string>> CreateInvitation(int userId, int carId);

    /// <summary>
    /// Connects or creates the user to/with the given seat address.
    /// </summary>
    /// <param name="user">The user connecting.</param>
    /// <param name="invitationGuid">The seat the user get invited to.</param>
    /// <returns></returns>
    Task<ServiceResult<InvitationResult>> AcceptInvitation(UserModel user, Guid invitationGuid);
}

/// <summary>
/// Undefined is the default value and means no outcome was set.
/// </summary>
public enum InvitationResult
{
    Undefined = 0,
    Ok = 1,
    Error = 2,
    /// <summary>
    /// Returned when the user already owns the car, so no seat is created.
    /// </summary>
    AlreadyOwner = 3,
    NetworkError = 4,
    InvalidLink = 5,
}
