using Norvatec.Framework.Presets.Actions;
using Newtonsoft.Json;
using System.Collections.Generic;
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
    }
}
