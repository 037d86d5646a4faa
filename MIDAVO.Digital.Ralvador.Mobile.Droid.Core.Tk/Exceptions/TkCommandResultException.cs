/*
 * Declares an exception type that callers can catch by type, and its constructors pass their
 * arguments straight to Exception.
 */
using System;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.Core.Tk.Exceptions;

/// <summary>
/// General exception for CommandResult exceptions
/// </summary>
public class TkCommandResultException : Exception
{
    public TkCommandResultException()
    {
    }

    public TkCommandResultException(string message)
        : base(message)
    {
    }

    /// <summary>
    /// Keeps the triggering exception as InnerException, so its stack trace stays reachable after
    /// wrapping.
    /// </summary>
    public TkCommandResultException(string message, Exception innerException)
        : base(message, innerException)
    {
    }
}
