using Norvatec.Framework.GameObjects;
using System;
using System.Collections.Generic;
using System.Linq;

internal static class VersionParser
{
    /// <summary>
    /// Returned when the input is null or empty, and substituted for each entry that fails to
    /// parse.
    /// </summary>
    internal static readonly Version DefaultVersion = new Version ("20.0.0.0");

    public static Version ParseLatestVersion (IEnumerable <string> versions)
    {
        if (versions == null || !versions.Any ())
        {
            FrameworkLog.GameLoaderLogger.Warning ("Unable to parse version, versions are empty - using default version");
            return DefaultVersion;
        }
        IEnumerable <Version> parsed = from version in versions
        select ParseVersion (NormalizeSeparators (version), DefaultVersion);
        return parsed.OrderByDescending (version => version).FirstOrDefault ();
    }

    private static Version ParseVersion (string text, Version fallback)
    {
        if (Version.TryParse (text, out Version version))
        {
            return version;
        }
        FrameworkLog.GameLoaderLogger.Warning ("Unable to parse version (" + text + ") - using default version");
        return fallback;
    }

    private static string NormalizeSeparators (string text)
    {
        // Lets "21-3-0" parse as 21.3.0; a null entry throws here.
        return text.Replace ("-", ".");
    }
}
