/// <summary>
/// How an archive stores its strings: Null is zero-terminated, Hex (older headers) and Base64
/// (newer headers) are length-prefixed.
/// </summary>
internal enum SortMode
{
    Null,
    Hex,
    Base64
}
