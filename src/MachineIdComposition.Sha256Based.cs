using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;

/// <summary>
///   Composes a single value from multiple components by generating a hash
///   of the combined values of the components.
/// </summary>
class ComponentSetHasher : IDescriptionBuilder
{
    /// <summary>
    /// Both dependencies are checked for null here, so Compose can use them without checks.
    /// </summary>
    public ComponentSetHasher(Func<HashAlgorithm> hashAlgorithm, IByteEncoder byteArrayEncoder)
    {
        if (hashAlgorithm is null)
        {
            throw new ArgumentNullException(nameof(hashAlgorithm));
        }

        _hashAlgorithm = hashAlgorithm;

        if (byteArrayEncoder is null)
        {
            throw new ArgumentNullException(nameof(byteArrayEncoder));
        }

        _byteArrayEncoder = byteArrayEncoder;
    }

    /// <summary>
    ///   Composes a single value from the provided ID components.
    /// </summary>
    /// <param name="components">The ID components to compose from.</param>
    /// <returns>
    ///   A composition of the provided ID components.
    /// </returns>
    public virtual string Compose(IEnumerable<IItemDescriptor> components)
    {
        if (components is null)
        {
            throw new ArgumentNullException(nameof(components));
        }

        // Order matters and null values join as empty strings. For example, "A", null, "B" gives
        // "A,,B".
        string combinedComponents = string.Join(",", components.Select(c => c.GetValue()));

        return ComputeSha256Hash(combinedComponents);
    }

    private string ComputeSha256Hash(string input)
    {
        var inputBytes = System.Text.Encoding.UTF8.GetBytes(input);

        // A new algorithm instance is created and disposed on each call, so no hash state carries
        // over between calls.
        using (HashAlgorithm hashAlgorithm = _hashAlgorithm())
        {
            byte[] hashBytes = hashAlgorithm.ComputeHash(inputBytes);

            return _byteArrayEncoder.Encode(hashBytes);
        }
    }

    private readonly Func<HashAlgorithm> _hashAlgorithm;
    private readonly IByteEncoder _byteArrayEncoder;
}
