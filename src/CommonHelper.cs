using System;
using System.IO;
using System.Reflection;

internal static class CommonHelper
{
    /// <summary>
    /// When the program was built, as a version number (two-digit year, month, day, hour; for
    /// example 24.1.1.11), so that settings files stamped with it compare by build.
    /// </summary>
    internal static string GetLastBuildDate()
    {
        var built = File.GetLastWriteTime(Assembly.GetExecutingAssembly().Location);
        return $"{built.Year % 100}.{built.Month}.{built.Day}.{built.Hour}";
    }
}
