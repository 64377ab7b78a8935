using System.IO;
using System.Text;

internal static partial class StreamWriteExtensions
{
    /// <summary>
    /// UTF-8 bytes then a zero byte; read back by ReadStringByMode with SortMode.Null.
    /// </summary>
    private static void WriteZString(this Stream source, string value)
    {
        byte[] buffer = Encoding.UTF8.GetBytes(value ?? string.Empty);
        source.Write(buffer, 0, buffer.Length);
        source.WriteByte(0);
    }

    /// <summary>
    /// A four-byte length, then that many UTF-8 bytes, as ReadPString reads them.
    /// </summary>
    private static void WritePString(this Stream source, string value)
    {
        byte[] buffer = Encoding.UTF8.GetBytes(value ?? string.Empty);
        source.WriteInt32(buffer.Length);
        source.Write(buffer, 0, buffer.Length);
    }
}
