/*
 * Contract for a manager of named presets: adding, deleting, clearing, loading and saving them,
 * rebuilding defaults, looking them up by name, listing active ones for a target type, and
 * executing or applying them by object or name, optionally against explicit targets.
 * PresetsUpdated and PresetsUpdatedCounter expose updates to listeners.
 */
using Norvatec.Framework.Presets.Actions;

namespace Norvatec.Framework.Presets.Interfaces;

interface IPresetManager
{
    IEnumerable<Preset> ActivePresets { get; }
    GameContext GameContext { get; set; }
    IEnumerable<Preset> Presets { get; }
    int PresetsUpdatedCounter { get; }

    event EventHandler<EventArgs>? PresetsUpdated;

    void AddPreset(Preset preset);
    void ClearPresets();
    void DeletePreset(Preset preset);
    bool ExecutePreset(Preset preset);
    bool ExecutePreset(string presetName);
    bool ExecutePreset(string presetName, IEnumerable<object> targets, PresetActionTargetType filterActionsByType);
    bool ApplyPreset(string presetName, IEnumerable<object> targets, PresetActionTargetType targetType);
    IEnumerable<Preset> GetActivePresetsApplicableTo(PresetActionTargetType targetType, Func<Preset, bool>? additionalFilter = null);
    Preset? GetPresetByName(string name);
    void LoadPresets();
    bool PresetExists(string presetName);
    void InitDefaultPresets(bool forceRebuild);
    void SavePresets();
}
