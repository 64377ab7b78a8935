using System;

namespace Norvatec.Framework.Constants;

/// <summary>
/// The default constants that describe default values used through the entire norvatec framework.
/// </summary>
public static class GameDataConstants
{
    /// <summary>
    /// The default date applied to proper date values if is not specified
    /// </summary>
    public static readonly DateTime DefaultUnsetDate = new(1900, 1, 1);

    /// <summary>
    /// The default calendar year in which a game belongs to if not specified.
    /// </summary>
    internal static readonly int DefaultCalendarYear = 2021;

    /// <summary>
    /// The default league reputation value if it is not specified
    /// </summary>
    internal static readonly int DefaultReputationValue = -1;
}
