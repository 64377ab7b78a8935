using System;

internal class HexEncodedId
{
    internal int Id;
    private byte[] encodedBytes;
    private int firstPart;
    private int secondPart;

    public int FirstPart
    {
        get => firstPart;
        set => firstPart = value;
    }

    public int SecondPart
    {
        get => secondPart;
        set => secondPart = value;
    }

    public HexEncodedId()
    {
    }

    /// <summary>
    /// Built once and cached, so later changes to Id are not reflected. A negative Id throws in
    /// Convert.ToUInt32. Id 1 swaps to 0x01000000, whose hex "1000000" is padded to "01000000".
    /// </summary>
    internal byte[] EncodedBytes
    {
        get
        {
            if (encodedBytes != null)
            {
                return encodedBytes;
            }

            encodedBytes = ByteOrder.HexToBytes(
                ByteOrder.SwapBytes32(Convert.ToUInt32(Id)).ToString("X").PadLeft(8, '0'), false);

            return encodedBytes;
        }
    }
}
