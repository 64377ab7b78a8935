partial class NullByteEncoder : IByteEncoder
{
    /// <summary>
    /// Parameterless internal constructor, usable only inside this assembly.
    /// </summary>
    internal NullByteEncoder()
    { }
}
