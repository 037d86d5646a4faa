using System;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.Core.Tk.Exceptions;

/// <summary>
/// Exception thrown for a login failure
/// </summary>
public class TkLoginException : Exception
{
    /// <summary>
    /// Derives directly from Exception, not TkCommandResultException, so a handler for command
    /// result errors will not catch login failures.
    /// </summary>
    public TkLoginException()
    {
    }

    public TkLoginException(string message)
        : base(message)
    {
    }

    public TkLoginException(string message, Exception innerException)
        : base(message, innerException)
    {
    }
}

/// <summary>
/// Exception thrown for a logout failure
/// </summary>
public class TkLogoutException : Exception
{
    public TkLogoutException()
    {
    }

    public TkLogoutException(string message)
        : base(message)
    {
    }

    public TkLogoutException(string message, Exception innerException)
        : base(message, innerException)
    {
    }
}

/// <summary>
/// Exception thrown for a lock state error
/// </summary>
public class TkLockStateException : Exception
{
    public TkLockStateException()
    {
    }

    /// <summary>
    /// With this overload InnerException stays null.
    /// </summary>
    public TkLockStateException(string message)
        : base(message)
    {
    }

    public TkLockStateException(string message, Exception innerException)
        : base(message, innerException)
    {
    }
}

/// <summary>
/// Exception thrown for a trigger lock error
/// </summary>
public class TkTriggerLockException : Exception
{
    public TkTriggerLockException()
    {
    }

    public TkTriggerLockException(string message)
        : base(message)
    {
    }

    /// <summary>
    /// Wraps the caught error so InnerException keeps the original cause and its stack trace for
    /// callers.
    /// </summary>
    public TkTriggerLockException(string message, Exception innerException)
        : base(message, innerException)
    {
    }
}
