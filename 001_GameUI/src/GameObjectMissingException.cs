/*
 * Exception carrying a message, with an optional inner exception, passed straight to Exception.
 */
using System;

public class GameObjectMissingException : Exception
{
    public GameObjectMissingException(string message, Exception innerException)
        : base (message, innerException)
    {
    }

    public GameObjectMissingException(string message)
        : base(message)
    {
    }
}
