/*
 * Converts distances between yards and meters, rounding to whole numbers, and picks the shown unit
 * from the current distance setting.
 */
using Norvatec.Framework.Settings;
using System;

class DistanceConverter
{
    public static double MetersPerYard = 0.9144;
    public static Int32 YardsToMeters(Byte yards)
    {
        return (Int32)Math.Round(yards * MetersPerYard);
    }

    internal static Int32 MetersToYards(Int32 meters)
    {
        return (Int32)Math.Round(meters / MetersPerYard);
    }

    public static Int32 ToDisplayDistance(Byte yards)
    {
        if (AppPaths.Current.Distance == EnumDistance.Meters)
        {
            return YardsToMeters(yards);
        }
        
        return yards;
    }

    /// <summary>
    /// When meters are set, the byte is read as meters and turned into yards, e.g. 100 gives 100 /
    /// 0.9144 = 109.36, rounded to 109; otherwise it is returned unchanged.
    /// </summary>
    public static Int32 ToDisplayDistanceChecked(Byte yards)
    {
        if (AppPaths.Current.Distance == EnumDistance.Meters)
        {
            return MetersToYards(yards);
        }

        return yards;
    }
}
