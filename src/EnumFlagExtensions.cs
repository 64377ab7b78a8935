/*
 * Clears a flag from an enum value through int casts. A failing cast, such as for a non-int
 * underlying type, is rethrown as ArgumentException.
 */
using System;

internal static class EnumFlagExtensions
{
  public static T0 RemoveEnumFlag<T0>(this Enum value, T0 flag)
  {
    try
    {
      return (T0) (object) ((int) (object) value & ~(int) (object) flag);
    }
    catch (Exception ex)
    {
      throw new ArgumentException(string.Format("Could not remove value from enumerated type '{0}'.", (object) typeof (T0).Name), ex);
    }
  }
}
