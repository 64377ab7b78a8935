/*
 * Formats one component by hashing its value. The value is read and null becomes empty. An enabled
 * component with a non-empty value is then UTF-8 encoded and hashed with an algorithm made by the
 * injected factory. The hash bytes are turned into text by the injected byte encoder.
 */
using System;
using System.Security.Cryptography;
using System.Text;

class HashingComponentEncoder : IDescriptorFormatter
{
    internal HashingComponentEncoder(Func<HashAlgorithm> hashAlgorithm, IByteEncoder byteArrayEncoder)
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

    public string Format(IItemDescriptor component)
    {
        string value = component.GetValue() ?? string.Empty;

        // Disabled or empty components pass through unhashed, so an empty value stays empty rather
        // than becoming the hash of nothing.
        if (!component.IsEnabled || string.IsNullOrEmpty(value))
        {
            return value;
        }

        byte[] valueBytes = Encoding.UTF8.GetBytes(value);

        // The instance is disposed after one use, so the factory has to hand out a new object on
        // every call.
        using (HashAlgorithm hashAlgorithm = _hashAlgorithm())
        {
            byte[] hashBytes = hashAlgorithm.ComputeHash(valueBytes);

            return _byteArrayEncoder.Encode(hashBytes);
        }
    }

    private readonly Func<HashAlgorithm> _hashAlgorithm;
    private readonly IByteEncoder _byteArrayEncoder;
}
