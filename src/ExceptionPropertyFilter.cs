/*
 * Tells the Serilog exception-details destructurer which exception properties to drop; returning
 * true drops the property. Only TargetSite, Source and Type with a non-null value can be dropped,
 * and one of those is dropped unless its text mentions one of the library prefixes.
 */
using System;
using System.Collections.Generic;
using Serilog.Exceptions.Filters;

internal class ExceptionPropertyFilter : IExceptionPropertyFilter
{
    private static readonly HashSet<string> IgnoredStackTraceProperties = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
    {
        "TargetSite", "Source", "Type"
    };

    private static readonly HashSet<string> IgnoredPrefixes = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
    {
        "Microsoft", "System", "Newtonsoft", "Avalonia"
    };

    public bool ShouldPropertyBeFiltered(Exception exception, string propertyName, object value)
    {
        var logException = false;

        if (value == null)
        {
            return logException;
        }

        // Names are compared ignoring case, so "source" counts as Source; every other property is
        // kept.
        if (!IgnoredStackTraceProperties.Contains(propertyName))
        {
            return logException;
        }

        var str = value.ToString();
        logException = true;

        // Is from libraries and is not allowed
        foreach (var prefix in IgnoredPrefixes)
        {
            // string.Contains here is case-sensitive and matches anywhere: "System.IO.File" keeps
            // the property, while "Game.Loader.Run" drops it.
            if (str.Contains(prefix))
            {
                logException = false;
            }
        }

        return logException;
    }
}
