/*
 * Holds offsets that are non-zero only when isPe64 is true.
 */
using System;

internal sealed class DateOffsets : ImageLayoutBase
{
    internal int Padding;
    internal SizedValue<DateTime> DateOffset = (SizedValue<DateTime>)0;
    internal SizedValue<byte> ByteOffset = (SizedValue<byte>)0;
    internal SizedValue<bool> BoolOffset = (SizedValue<bool>)0;

    /// <summary>
    /// With isPe64 the values are 8, 12 and 13, with padding 16; without it all four are zero.
    /// </summary>
    public DateOffsets(bool isPe64) : base(isPe64)
    {
        DateOffset = (SizedValue<DateTime>)(isPe64 ? 8 : 0);
        ByteOffset = (SizedValue<byte>)(isPe64 ? 12 : 0);
        BoolOffset = (SizedValue<bool>)(isPe64 ? 13 : 0);
        Padding = isPe64 ? 16 : 0;
    }
}
