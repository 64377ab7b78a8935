/*
 * Extensions that convert a UIntPtr to long or int through Convert, which throws OverflowException
 * when the value does not fit.
 */
using System;

internal static class AddressExtensions
{
    internal static long ToInt64Value(this UIntPtr value)
    {
        return Convert.ToInt64(value.ToUInt64());
    }

    internal static int ToInt32Value(this UIntPtr value)
    {
        return Convert.ToInt32(value.ToUInt32());
    }
}
