/*
 * Encodes byte arrays as Base64 text and rejects a null array with ArgumentNullException.
 */
using System;

class Base64ByteEncoder : IByteEncoder
{
    internal Base64ByteEncoder()
    { }

    public string Encode(byte[] bytes)
    {
        if (bytes is null)
        {
            throw new ArgumentNullException(nameof(bytes));
        }

        return Convert.ToBase64String(bytes);
    }
}
