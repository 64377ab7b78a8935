using System.Collections.Generic;
using Norvatec.Framework.Presets.Enums;

namespace Norvatec.Framework.Presets.Actions
{
    /// <summary>
    /// Unlike the other actions, TargetIds stays null until a caller assigns it.
    /// </summary>
    public class CustomPresetAction : IPresetAction
    {
        public PresetActionTargetType TargetType { get; set; }
        public List<int> TargetIds { get; set; }
        public CustomPresetType CustomType { get; set; }

        public object ExtraParameter { get; set; }
    }
}
