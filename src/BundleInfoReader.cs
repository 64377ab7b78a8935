/*
 * Finds the Info.plist of a macOS application bundle from a path inside it, and reads string
 * values from that plist. GetBundleInfoString and GetBundleVersion each pass a plist path and a
 * key to GetInfo. GetInfo parses the file and turns a missing file, a missing key or a parse
 * failure into an empty string.
 */
using Claunia.PropertyList;
using System;
using System.IO;

internal static class BundleInfoReader
{
    internal static string GetInfoPlistPath(string path)
    {
        if (string.IsNullOrWhiteSpace(path))
            return string.Empty;

        // The last occurrence is used, so "/A.app/Contents/MacOS/game" gives
        // "/A.app/Contents/Info.plist".
        int fullPath = path.LastIndexOf("/Contents/");

        if (fullPath < 0)
            return string.Empty;

        path = Path.Combine(path.Substring(0, fullPath), "Contents", "Info.plist");

        return path;
    }

    internal static string GetBundleInfoString(string path)
    {
        return GetInfo(path, "CFBundleGetInfoString");
    }

    internal static string GetBundleVersion(string path)
    {
        return GetInfo(path, "CFBundleVersion");
    }

    private static string GetInfo(string path, string value)
    {
        try
        {
            NSDictionary array = PropertyListParser.Parse(path) as NSDictionary;

            // A plist whose root is not a dictionary gives an empty string.
            if (array == null)
                return string.Empty;

            object result = array.ObjectForKey(value);

            return result?.ToString() ?? string.Empty;
        }
        catch (Exception e)
        {
            FrameworkLog.GameLoaderLogger.Fatal(e);
            return string.Empty;
        }
    }
}
