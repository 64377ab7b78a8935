using System;

/// <summary>
/// An error of the editor itself that the user is told about, such as settings that do not validate.
/// </summary>
internal class FmrteException : Exception
{
    public FmrteException(string message) : base(message)
    {
    }
}
