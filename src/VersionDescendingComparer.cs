/*
 * Orders platform contexts newest first, by the latest version parsed from each one's paths.
 */
using System;
using System.Collections.Generic;

internal class VersionDescendingComparer : IComparer<IPlatformContext>
{
    public int Compare(IPlatformContext x, IPlatformContext y)
    {
        Version xVer = VersionParser.ParseLatestVersion(x.Paths);
        Version yVer = VersionParser.ParseLatestVersion(y.Paths);

        // Swapped operands give descending order, so 2.0 sorts before 1.5.
        return yVer.CompareTo(xVer);
    }
}
