/*
 * Pairs a message with a result type to report the outcome of a validation.
 */
namespace Norvatec.Framework.Validations;

public class ValidationResult
{
    private ValidationResultType result; private string message;

    public ValidationResult(string message, ValidationResultType type)
    {
        Result = type;
        Message = message;
    }

    public ValidationResultType Result
    {
        get
        {
            return result;
        }
        set
        {
            result = value;
        }
    }

    public string Message
    {
        get
        {
            return message;
        }
        set
        {
            message = value;
        }
    }

    /// <summary>
    /// One shared instance with public setters, so changing its Result or Message changes it for
    /// every user.
    /// </summary>
    public static ValidationResult OkResult = new(string.Empty, ValidationResultType.Ok);
}
