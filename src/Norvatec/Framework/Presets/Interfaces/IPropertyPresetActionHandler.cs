/*
 * Resolves property types by path, applies property preset actions to objects, and lists
 * selectable properties as paths plus a tree.
 */
using Norvatec.Framework.Collections;
using Norvatec.Framework.Presets.Actions;

namespace Norvatec.Framework.Presets.Interfaces;

interface IPropertyPresetActionHandler
{
    Type? GetPropertyType(PresetActionTargetType objectType, string path);
    bool SetPropertyValue(object obj, PropertyPresetAction action);
    (IEnumerable<string> path, StringTreeCollection data) GetSelectableProperties(PresetActionTargetType actionType, bool includeReadonlyProperties);
}
