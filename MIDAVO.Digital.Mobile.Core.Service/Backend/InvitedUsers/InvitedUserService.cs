/*
 * Handles the users invited to a car. GetInvitedUsers reads the local database first, then
 * refreshes it from the server and re-reads it, so a failed refresh still returns cached data.
 * AcceptInvitation maps the backend's reply to an InvitationResult, with a special case for
 * owners. CreateInvitation returns the invitation link as a bare string. Failures are reported
 * through Message and most are tracked with the analytics service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using MIDAVO.Digital.Global.Core.Common.DataFactoryInterfaces;
using MIDAVO.Digital.Global.Core.Common.Shared.DataAccess;
using MIDAVO.Digital.Global.Core.Common.Shared.Models;
using MIDAVO.Digital.Mobile.Core.Db;
using MIDAVO.Digital.Mobile.Core.Enums;
using MIDAVO.Digital.Mobile.Core.Models;
using MIDAVO.Digital.Mobile.Core.Service.Analytics;

namespace MIDAVO.Digital.Mobile.Core.Service.Backend.InvitedUsers
{
    public class InvitedUserService : IInvitedUserService
    {
        /// <summary>
        /// This is compared by exact string equality with the backend's error message; any change
        /// in the server's wording makes the reply fall through to the generic error path.
        /// </summary>
        private const string AlreadyOwnerMessage =
            "You cannot accept an invitation for one of the cars you're the owner of.";

        private readonly IAppDataFactory _appDataFactory;
        private readonly IDatabase _database;
        private readonly IAnalyticsService _analyticsService;

        public InvitedUserService(IAppDataFactory appDataFactory, IDatabase database, IAnalyticsService analyticsService
        )
        {
            _appDataFactory = appDataFactory;
            _database = database;
            _analyticsService = analyticsService;
        }

        public async Task<ServiceResult<List<InvitedUser>>> GetInvitedUsers(int carId)
        {
            var invitedUsers = new List<InvitedUser>();
            var serviceResult = new ServiceResult<List<InvitedUser>>(invitedUsers);
            try
            {
                // The cached list is loaded first so that if the server call fails or throws, the
                // caller still gets it, tagged LocalStorage.
                invitedUsers = _database.GetInvitedUsers(carId);
                serviceResult = new ServiceResult<List<InvitedUser>>(invitedUsers)
                {
                    Source = DataSources.LocalStorage
                };

                var result = await _appDataFactory.GetEndUsers(carId);
                if (result.Status == ResultStatus.Ok)
                {
                    var data = JsonConvert.DeserializeObject<List<InvitedUser>>(result.Data);
                    // Duplicates by UserId are removed, keeping the first occurrence: users [A(1),
                    // B(2), A'(1)] become [A, B]. The ?. covers a JSON body of null.
                    data = data?.GroupBy(user => user.UserId).Select(group => group.First()).ToList();
                    _database.CreateOrUpdateInvitedUsers(data);
                    // The list is re-read by carId after the write, so the result reflects the
                    // database view for this car rather than the raw server payload.
                    invitedUsers = _database.GetInvitedUsers(carId);
                    serviceResult = new ServiceResult<List<InvitedUser>>(invitedUsers)
                    {
                        Source = DataSources.Server
                    };

                   
                    if (invitedUsers != null && invitedUsers.Any())
                    {
                        // Created and Modified are taken from the first user only.
                        serviceResult.Created = invitedUsers.FirstOrDefault()?.Created;
                        serviceResult.Modified = invitedUsers.FirstOrDefault()?.Modified;
                    }
                }
            }
            catch (Exception ex)
            {
                _analyticsService.TrackError(ex);
                serviceResult.Message = ex.Message;
            }

            return serviceResult;
        }

        public async Task<ServiceResult<InvitationResult>> AcceptInvitation(UserModel user, Guid invitationGuid)
        {
            // With a null user the method returns Undefined at once, without a backend call or a
            // message.
            var result = new ServiceResult<InvitationResult>(InvitationResult.Undefined);
            if (user != null)
            {
                try
                {
                    var endUser = new EndUser
                    {
                        Id = user.Id,
                        EmailAddress = user.EmailAddress
                    };

                    var httpClientResult = await _appDataFactory.AcceptInvitation(endUser, invitationGuid);
                    if (httpClientResult.Status == ResultStatus.Ok)
                    {
                        // An Ok reply counts as accepted only if its body is empty; any non-empty
                        // body is treated as Error.
                        result = string.IsNullOrEmpty(httpClientResult.Data)
                            ? new ServiceResult<InvitationResult>(InvitationResult.Ok)
                            : new ServiceResult<InvitationResult>(InvitationResult.Error);
                    }
                    else
                    {
                        var message = httpClientResult.Message;
                        // A non-Ok reply with an empty message leaves the result at Undefined,
                        // with no Message and nothing tracked.
                        if (!string.IsNullOrEmpty(message))
                        {
                            if (AlreadyOwnerMessage.Equals(message))
                                result = new ServiceResult<InvitationResult>(InvitationResult.AlreadyOwner);
                            else
                            {
                                result.Message = message;
                                _analyticsService.TrackError(new Exception(message));
                            }
                        }
                    }
                }
                catch (Exception exception)
                {
                    _analyticsService.TrackError(exception);
                    result.Message = exception.Message;
                }
            }

            return result;
        }

        public async Task<ServiceResult<string>> CreateInvitation(int userId, int carId)
        {
            // The link defaults to an empty string, which is what callers receive on every failure
            // path.
            var serviceResult = new ServiceResult<string>(string.Empty);

            try
            {
                var httpClientResult = await _appDataFactory.CreateInvitation(userId, carId);
                if (httpClientResult.Status == ResultStatus.Ok && !string.IsNullOrEmpty(httpClientResult.Data))
                {
                    // Trim('"') strips the quotes around a JSON string body, turning "abc" into
                    // abc; it removes every leading and trailing quote character.
                    var link = httpClientResult.Data.Trim('"');
                    serviceResult = new ServiceResult<string>(link);
                }
                else
                {
                    // This branch also covers an Ok reply with an empty body, in which case the
                    // result carries whatever Message the reply had.
                    serviceResult.Message = httpClientResult.Message;
                }
            }
            catch (Exception exception)
            {
                serviceResult.Message = exception.Message;
                _analyticsService.TrackError(exception);
            }

            return serviceResult;
        }
    }
}
