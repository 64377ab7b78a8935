using System;
using System.Collections.Generic;
using System.Security.Cryptography;

/// <summary>
///   Composes a single value from multiple components by generating a hash
///   of the combined values of the components and truncates the resulting string to
///   <see cref="TruncatedComponentHasher.MaxLength"/>.
/// </summary>
class TruncatedComponentHasher : ComponentSetHasher
{
    internal TruncatedComponentHasher(Func<HashAlgorithm> hashAlgorithm, IByteEncoder byteArrayEncoder)
        : base(hashAlgorithm, byteArrayEncoder)
    { }

    /// <summary>
    ///   Composes a single value from the provided ID components.
    /// </summary>
    /// <param name="components">The ID components to compose from.</param>
    /// <returns>
    ///   A composition of the provided ID components.
    /// </returns>
    public override string Compose(IEnumerable<IItemDescriptor> components)
    {
        // With SHA-256 and Base64 the hash is 44 characters, so only the upper-casing applies.
        string hash = base.Compose(components);

        if (hash.Length > MaxLength)
        {
            // Inputs longer than 50 characters are cut to their first 50 characters before
            // upper-casing.
            hash = hash.Substring(0, MaxLength).ToUpper();
        }

        return hash.ToUpper();
    }

    private const int MaxLength = 50;
}
