/*
 * Accepts any action that is a PropertyPresetAction, whatever its target.
 */
using Norvatec.Framework.Presets.Actions;

internal class PropertyPresetHandler : IPresetActionValidator
{
    public bool CanApply(IPresetAction action)
    {
        return action is PropertyPresetAction;
    }
}
