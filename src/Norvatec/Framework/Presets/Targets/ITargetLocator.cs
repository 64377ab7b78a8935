/*
 * Internal contract yielding the objects a preset action should target.
 */
using Norvatec.Framework.Presets.Actions;

namespace Norvatec.Framework.Presets.Targets;

interface ITargetLocator
{
    IEnumerable<object> GetTargets(IPresetAction action);
}
