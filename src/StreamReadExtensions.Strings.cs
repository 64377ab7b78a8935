using System.Collections.Generic;
using System.IO;
using System.Text;

internal static partial class StreamReadExtensions
{
    /// <summary>
    /// Reads UTF-8 bytes up to a zero byte (or the end of the stream); the zero is consumed.
    /// </summary>
    private static string ReadZString(this Stream source)
    {
        var bytes = new List<byte>();
        int b;
        while ((b = source.ReadByte()) > 0)
            bytes.Add((byte)b);

        return Encoding.UTF8.GetString(bytes.ToArray());
    }
}
