internal static partial class FieldOffsets2
{
    internal static partial class lrb
    {
        /// <summary>
        /// The official's gender byte, after the category byte (cvz).
        /// </summary>
        internal const int Gender = 291;
    }
}
