/*
 * Thrown by the ValidateFields checks; its message goes straight to Exception.
 */
using System;

class RuleException : Exception
{
    public RuleException(string message) : base(message)
    {
    }
}
