/// <summary>
/// How a table field is read: Plain reads the value as it lies, None means the game has no such
/// field, and Success marks a field that the loader resolved from the game and that is read
/// decoded.
/// </summary>
internal enum ResultKind
{
    Plain = 0,
    None = 1,
    Success = 2,
}
