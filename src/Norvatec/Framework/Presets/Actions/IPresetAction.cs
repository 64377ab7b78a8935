using System;
using System.Collections.Generic;

namespace Norvatec.Framework.Presets.Actions
{
    /// <summary>
    /// One preset application: the kind of object targeted, which ids, and optional extra data.
    /// TargetIds are read according to TargetType.
    /// </summary>
    public interface IPresetAction
    {
        #region Public Properties

        /// <summary>
        /// Preset target object type
        /// </summary>
        PresetActionTargetType TargetType { get; set; }
        /// <summary>
        /// Object(s) ID(s) to which apply the preset.
        /// </summary>
        /// <example> An integer list containing the players ids that should be updated
        /// with the given preset</example>
        List<int> TargetIds {get;set;}

        /// <summary>
        /// Object extra parameters needed to apply the preset. It's optional for most
        /// of the presets.
        /// </summary>
        object ExtraParameter { get; set; }

        #endregion Public Properties

        /// <summary>
        /// What the preset log says of this action.
        /// </summary>
        string GetLogData() => $"{GetType().Name} | Type: {TargetType}";
    }
}
