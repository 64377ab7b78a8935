/*
 * Preset action that records a staff knowledge value for one country, to be applied to targets
 * chosen by TargetType and TargetIds. GetLogData builds its log line.
 */
using System;
using System.Collections.Generic;

namespace Norvatec.Framework.Presets.Actions
{
    public class SetStaffKnowledgePresetAction : IPresetAction
    {
        /// <summary>
        /// The class name, which PresetActionConverter reads back to know what to create.
        /// </summary>
        public string Type => GetType().Name;

        public SetStaffKnowledgePresetAction()
        {
            // Starts empty so that callers can add ids without a null check.
            TargetIds = new List<int>();
        }

        public PresetActionTargetType TargetType { get; set; }
        public List<int> TargetIds { get; set; }
        public int CountryId { get; set; }
        public byte Value { get; set; }
        public object ExtraParameter { get; set; }

        public string GetLogData()
        {
            // TargetIds and ExtraParameter are left out, and the target type is followed by a
            // trailing space.
            return $"Set Staff Knowledge | Country Id: {CountryId} | Value: {Value} | Type: {TargetType.ToString() + " "}";
        }
    }
}
