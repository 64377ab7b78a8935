using System.Collections.Generic;

namespace Norvatec.Framework.Presets.Actions
{
    /// <summary>
    /// Adds an injury to the targeted records for the given number of days.
    /// </summary>
    public class AddPlayerInjuryPresetAction : IPresetAction
    {
        /// <summary>
        /// The class name, which PresetActionConverter reads back to know what to create.
        /// </summary>
        public string Type => GetType().Name;

        public AddPlayerInjuryPresetAction()
        {
            // TargetIds starts as an empty list, so it is never null after construction.
            TargetIds = new List<int>();
        }

        public PresetActionTargetType TargetType { get; set; }
        public List<int> TargetIds { get; set; }
        public int? InjuryId { get; set; }
        public short NumberOfDays { get; set; }
            
        public object ExtraParameter { get; set; }
    }
}
