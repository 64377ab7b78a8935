namespace Norvatec.Framework.Validations;

/// <summary>
/// Employed to infer what type of exception occurred in a validation.
/// Error indicates that it's impossible to continue with the operation, and that must be fixed by the user before proceeding.
/// Warning is due to values that don't fit correctly, but can be ignored if the user so wishes, for example, a decision that could yield unsatisfying results.
/// Ok is the none exception type that should be returned in case no errors are found in validation.
/// </summary>
public enum ValidationResultType
{
    /// <summary>
    /// Error is 0, so a default ValidationResultType means Error, not Ok; set Ok explicitly when
    /// validation passes.
    /// </summary>
    Error = 0,
    Warning = 1,
    Ok = 2
}
