using System.Collections.Generic;
using Norvatec.Framework.Presets.Enums;

namespace Norvatec.Framework.Presets.Actions
{
    /// <summary>
    /// A custom preset action: TargetIds starts empty, as in the other actions.
    /// </summary>
    public class CustomPresetAction : IPresetAction
    {
        /// <summary>
        /// The class name, which PresetActionConverter reads back to know what to create.
        /// </summary>
        public string Type => GetType().Name;

        public PresetActionTargetType TargetType { get; set; }
        public List<int> TargetIds { get; set; } = new List<int>();
        public CustomPresetType CustomType { get; set; }

        public object ExtraParameter { get; set; }

        public CustomPresetAction() { }

        public CustomPresetAction(CustomPresetType customType, PresetActionTargetType targetType)
        {
            CustomType = customType;
            TargetType = targetType;
        }
    }
}
