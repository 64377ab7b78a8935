using Norvatec.Framework.Presets.Actions;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Norvatec.Framework.Presets
{
    /// <summary>
    /// New presets are active by default. Actions is null until assigned or loaded.
    /// </summary>
    internal class Preset
    {
        public Preset()
        {
            IsActive = true;
        }

        /// <summary>
        /// Newtonsoft cannot create an interface type by itself, so reading this list goes through
        /// PresetActionConverter.
        /// </summary>
        [JsonConverter(typeof(PresetActionConverter))]
        public List<IPresetAction> Actions { get; set; }

        public string Name { get; set; }

        public string Category { get; set; }

        public bool IsActive { get; set; }

        /// <summary>
        /// Place within its category, from 1 (PresetManager renumbers each category).
        /// </summary>
        public int Order { get; set; }

        public Preset(string name, string category) : this()
        {
            Name = name;
            Category = category;
            Actions = new List<IPresetAction>();
        }

        public void AddAction(IPresetAction action)
        {
            (Actions ??= new List<IPresetAction>()).Add(action);
        }

        /// <summary>
        /// True when at least one action can run on objects of targetType.
        /// </summary>
        public bool AppliesTo(PresetActionTargetType targetType)
        {
            return Actions != null && Actions.Any(action => Helpers.PresetsHelpers.IsSupportedByType(action, targetType));
        }
    }
}
