using System.Collections.Generic;

/// <summary>
/// The extra columns that the settings can switch off, each named for the screen that shows them.
/// </summary>
public enum ExtraColumnsToLookFor
{
    ClubStaff,
}

namespace Norvatec.Framework.Settings
{
    public partial class Config
    {
        /// <summary>
        /// The extra columns switched off; every other one shows. Kept in config.xml, empty by default.
        /// </summary>
        public List<ExtraColumnsToLookFor> HiddenExtraColumns { get; set; } = new List<ExtraColumnsToLookFor>();

        public bool GetToggleableExtraColumnsVisibility(ExtraColumnsToLookFor columns) =>
            !HiddenExtraColumns.Contains(columns);
    }
}
