/*
 * Writers that mirror the read extensions. Numbers go out as their BitConverter bytes in machine
 * order, and booleans as a single byte 1 or 0. Strings are written zero-terminated or
 * length-prefixed depending on SortMode. CopyBytesTo moves a given byte count from one stream to
 * another in chunks.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;

internal static partial class StreamWriteExtensions
{
    internal static void WriteAsciiString(this Stream source, string value)
    {
        // Encoding.ASCII writes '?' for characters outside ASCII, and no terminator or length is
        // added.
        byte[] buffer = Encoding.ASCII.GetBytes(value);

        source.Write(buffer, 0, buffer.Length);
    }

    internal static void WriteBool(this Stream source, bool value)
    {
        byte byteBool = (byte)(value ? 1 : 0);

        source.WriteByte(byteBool);
    }

    internal static void WriteInt16(this Stream source, Int16 value)
    {
        byte[] buffer = BitConverter.GetBytes(value);

        source.Write(buffer, 0, buffer.Length);
    }

    internal static void WriteInt32(this Stream source, Int32 value)
    {
        byte[] buffer = BitConverter.GetBytes(value);

        source.Write(buffer, 0, buffer.Length);
    }

    internal static void WriteInt64(this Stream source, Int64 value)
    {
        byte[] buffer = BitConverter.GetBytes(value);

        source.Write(buffer, 0, buffer.Length);
    }

    internal static void WriteUInt64(this Stream source, UInt64 value)
    {
        byte[] buffer = BitConverter.GetBytes(value);

        source.Write(buffer, 0, buffer.Length);
    }

    internal static void WriteStringByMode(this Stream source, string value, SortMode stringType)
    {
        // The mode must match the one later passed to ReadStringByMode, or the reader will split
        // the data at the wrong places.
        if (stringType == SortMode.Null)
        {
            WriteZString(source, value);
            return;
        }

        WritePString(source, value);
    }

    internal static void CopyBytesTo(this Stream source, Stream destination, int length)
    {
        // The copy works in 32768-byte chunks, so 70000 bytes are moved as reads of 32768, 32768
        // and 4464.
        byte[] buffer = new byte[32768];

        while (length > 0)
        {
            int i;

            // The loop stops early at the end of the source, so fewer than length bytes can be
            // copied without any error.
            if ((i = source.Read(buffer, 0, Math.Min(buffer.Length, length))) <= 0)
                break;

            destination.Write(buffer, 0, i);

            length -= i;
        }
    }
}
