using System.Collections.Generic;

namespace Norvatec.Framework.Settings
{
    public partial class Config
    {
        /// <summary>
        /// The names of the built-in presets the user deleted, so that loading the presets does
        /// not build them again. Null until the first such deletion.
        /// </summary>
        public HashSet<string> DeletedSystemPresets { get; set; }
    }
}
