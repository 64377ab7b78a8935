/*
 * Preset action that records a signed training happiness value for targets chosen by TargetType
 * and TargetIds.
 */
using System;
using System.Collections.Generic;

namespace Norvatec.Framework.Presets.Actions
{
    public class TrainingHappinessPresetAction : IPresetAction
    {
        /// <summary>
        /// The class name, which PresetActionConverter reads back to know what to create.
        /// </summary>
        public string Type => GetType().Name;

        public TrainingHappinessPresetAction()
        {
            // Starts empty so that the list is never null after construction.
            TargetIds = new List<int>();
        }

        public PresetActionTargetType TargetType { get; set; }
        public List<int> TargetIds { get; set; }
        public sbyte Value { get; set; }
        public object ExtraParameter { get; set; }

        public string GetLogData()
        {
            // Only Value and TargetType are logged, and a trailing space follows the type.
            return $"Add/Edit TrainingHappiness | Value: {Value} | Type: {TargetType.ToString() + " "}";
        }
    }
}
