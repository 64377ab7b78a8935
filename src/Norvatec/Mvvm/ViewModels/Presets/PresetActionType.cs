/*
 * Kinds of preset action, numbered 0 (Property) to 4 (TrainingHappiness).
 */
namespace Norvatec.Mvvm.ViewModels.Presets
{
    public enum PresetActionType
    {
        Property = 0,
        Custom,
        AddPlayerInjury,
        SetStaffKnowledge,
        TrainingHappiness
    }
}
