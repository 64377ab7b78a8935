/*
 * Exposes the running assembly's version number as text, plus a fixed format tag.
 */
using System;

static class BuildInfo
{

    internal static string AppVersion
    {
        get
        {
            return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
    }

    internal static string FormatVersionTag = "FMRTE20";
}
