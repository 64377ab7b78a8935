/*
 * Keeps freezer options separately for players and staff. Each has attribute names to skip and
 * attribute names allowed to rise.
 */
using System.Collections.Generic;


namespace Norvatec.Framework.Settings;

public class FreezerSettingsContainer
{
    /// <summary>
    /// Both branches are created up front so callers can add names without null checks.
    /// </summary>
    public FreezerSettingsContainer()
    {
        Player = new FreezerSettings();
        Staff = new FreezerSettings();
    }

    public FreezerSettings Player { get; set; }

    public FreezerSettings Staff { get; set; }
}

public class FreezerSettings
{
    public FreezerSettings()
    {
        // Both sets start empty; with the default comparer, names match case-sensitively and
        // duplicates are ignored.
        AttributesToIgnore = new HashSet<string>();
        AttributesThatCanIncrease = new HashSet<string>();
    }

    public HashSet<string> AttributesToIgnore { get; set; }

    public HashSet<string> AttributesThatCanIncrease { get; set; }
}
