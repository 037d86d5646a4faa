/*
 * Reports one box's trigger outcome with status, feedback and error text, tied to a correlation
 * id.
 */
using System;
using System.Threading.Tasks;

namespace MIDAVO.Digital.Mobile.Core.Service.Backend.IntegrationTest;

public interface IIntegrationTestService
{
    Task<ServiceResult<bool>> SendTriggerResult(Guid correlationId, string boxId, Box.KeyBoxStatus boxStatus, string boxFeedback, string errorMessage);
}
