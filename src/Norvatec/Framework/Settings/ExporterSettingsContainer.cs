/*
 * Keeps exporter options separately for players and staff, each a set of attribute names to leave
 * out of the export.
 */
using System.Collections.Generic;


namespace Norvatec.Framework.Settings;

public class ExporterSettingsContainer
{
    /// <summary>
    /// Both are created here, so a fresh container never has a null branch.
    /// </summary>
    public ExporterSettingsContainer()
    {
        Player = new ExporterSettings();
        Staff = new ExporterSettings();
    }

    public ExporterSettings Player { get; set; }

    public ExporterSettings Staff { get; set; }
}

public class ExporterSettings
{
    public ExporterSettings()
    {
        // A HashSet ignores duplicate names and compares them case-sensitively by default.
        AttributesToIgnore = new HashSet<string>();
    }

    public HashSet<string> AttributesToIgnore { get; set; }
}
