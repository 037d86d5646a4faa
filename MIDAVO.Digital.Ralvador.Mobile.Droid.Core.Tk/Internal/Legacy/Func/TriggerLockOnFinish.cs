/*
 * Converts the wrapper library's Java command result into the .NET CommandResult and passes it to
 * a callback. The result code and each user result code are mapped through
 * ObrevanServiceProvider.StatusCode2StatusCode, response data is cast to byte[], and user id and
 * name are copied. A missing result code or any exception during conversion yields
 * TriggerLockError with null data and an empty user list.
 */
using System;
using System.Linq;
using Com.Ralvador.Tapkeywrapperlib;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.Core.Tk.Internal.Legacy.Func;

internal class TriggerLockOnFinish : Java.Lang.Object, IFunc
{
    private readonly Action<CommandResult> _callback;

    public TriggerLockOnFinish(Action<CommandResult> callback)
    {
        _callback = callback;
    }

    public Java.Lang.Object Invoke(Java.Lang.Object result)
    {
        try
        {
            var commandResult = (Com.Ralvador.Tapkeywrapperlib.CommandResult) result;
            // A null result and a null code are treated alike; a result of another type makes the
            // cast above throw, which lands in the catch.
            if (commandResult?.CommandResultCode == null)
            {
                _callback?.Invoke(new CommandResult
                {
                    CommandResultCode = StatusCode.TriggerLockError,
                    ResponseData = null,
                    UserCommandResults = new UserCommandResult[0],
                });
                return null;
            }

            var responseData = (byte[]) commandResult.ResponseData;

            var userCommandResults = commandResult.GetUserCommandResults();
            // If GetUserCommandResults returns null, UserCommandResults stays null here, whereas
            // both error paths supply an empty array.
            var commandResult1 = new CommandResult
            {
                CommandResultCode = ObrevanServiceProvider.StatusCode2StatusCode(commandResult.CommandResultCode),
                ResponseData = responseData,
                UserCommandResults = userCommandResults?.Select(x =>
                    new UserCommandResult
                    {
                        UserCommandResultCode =
                            ObrevanServiceProvider.StatusCode2StatusCode(x.UserCommandResultCode),
                        ResponseData = (byte[]) x.ResponseData,
                        UserId = x.UserId,
                        UserName = x.UserName,
                    }).ToArray(),
            };

            _callback?.Invoke(commandResult1);
        }
        catch
        {
            // An exception thrown by the callback itself is caught here too, so the callback then
            // runs a second time with this error result.
            _callback?.Invoke(new CommandResult
            {
                CommandResultCode = StatusCode.TriggerLockError,
                ResponseData = null,
                UserCommandResults = new UserCommandResult[0],
            });
        }

        return null;
    }
}
