/*
 * Stream readers for fixed-size values and strings, almost all built on ReadBytes. ReadBytes
 * demands the full count from a single Read call and throws otherwise. Integers are decoded with
 * BitConverter in the machine's byte order.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;

internal static partial class StreamReadExtensions
{
    internal static string ReadAsciiString(this Stream source, int maxLength)
    {
        byte[] arr = source.ReadBytes(maxLength);

        return Encoding.ASCII.GetString(arr);
    }

    internal static bool ReadBool(this Stream source)
    {
        // Only a byte of exactly 1 is true. A 0, any other value, or end of stream (-1) all give
        // false.
        return source.ReadByte() == 1;
    }

    internal static short ReadInt16(this Stream source)
    {
        byte[] buffer = source.ReadBytes(sizeof(short));

        return BitConverter.ToInt16(buffer, 0);
    }

    internal static int ReadInt32(this Stream source)
    {
        byte[] buffer = source.ReadBytes(sizeof(int));

        return BitConverter.ToInt32(buffer, 0);
    }

    internal static long ReadInt64(this Stream source)
    {
        byte[] buffer = source.ReadBytes(sizeof(long));

        return BitConverter.ToInt64(buffer, 0);
    }

    internal static string ReadStringByMode(this Stream source, SortMode stringType)
    {
        // SortMode.Null selects a zero-terminated string, and any other mode selects a
        // length-prefixed one.
        if (stringType == SortMode.Null)
            return ReadZString(source);

        return source.ReadPString();
    }

    private static string ReadPString(this Stream source)
    {
        // A 32-bit length precedes the UTF-8 bytes, so a length of 5 consumes 4 plus 5 bytes. A
        // negative length fails when the buffer is created.
        int totalLength = source.ReadInt32();

        byte[] arr = source.ReadBytes(totalLength);

        string newString = Encoding.UTF8.GetString(arr, 0, totalLength);

        return newString;
    }

    internal static byte[] ReadBytes(this Stream source, int length)
    {
        byte[] buffer = new byte[length];

        // A stream may return fewer bytes than asked even before its end, and this still throws in
        // that case.
        if (source.Read(buffer, 0, length) != length)
            throw new Exception(String.Format("Failed to read {0} bytes from stream", length));

        return buffer;
    }
}
