/*
 * Applies a property preset action to target objects and reports how many targets succeeded and
 * failed. The locator overload resolves the targets and hands them to the enumerable overload.
 * That overload rejects a null value or an empty target list by logging an error and returning (0,
 * 0). Otherwise ApplyPresetActionToTargets passes each target to the handler. After every
 * successful write it records the change on the shared GameContextDateTime instance under the
 * action's TargetProperty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.Presets.Actions;
using Norvatec.Framework.Presets.Interfaces;
using Norvatec.Framework.Presets.Targets;

namespace Norvatec.Framework.Presets.Runners;

internal class PropertyPresetActionRunner : IPresetActionRunner
{
    /// <summary>
    /// Created once in the constructor and reused for every target; it performs the actual property
    /// write and returns whether it worked.
    /// </summary>
    private readonly IPropertyPresetActionHandler propertyPresetActionHandler;

    public PropertyPresetActionRunner()
    {
        propertyPresetActionHandler = new PropertyPresetActionHandler();
    }
    
    /// <summary>
    /// Only the action type is checked, so any TargetType is accepted.
    /// </summary>
    public bool CanExecuteAction(IPresetAction action) => action is PropertyPresetAction;

    public (int, int) ExecuteAction(IPresetAction action, IEnumerable<object> targets)
    {
        var numberOfSucceededActions = 0;
        var numberOfFailedActions = 0;

        // A non-property action returns (0, 0) without logging.
        if (!(action is PropertyPresetAction propertyAction))
            return (numberOfSucceededActions, numberOfFailedActions);
        
        // A null value and an empty target list are both logged and counted as neither success nor
        // failure.
        if (propertyAction.Value == null)
        {
            AppLog.Logger.Error("PropertyPreset - Cannot Execute Preset Action - Value cannot be null - TargetProperty: {TargetProperty}", propertyAction.TargetProperty);
        }
        else if (!targets.Any())
        {
            AppLog.Logger.Error("PropertyPreset - Cannot Execute Preset Action - Targets list is empty - TargetProperty: {TargetProperty}", propertyAction.TargetProperty);
        }
        else
        {
            // For example, three targets where the handler succeeds on two give (2, 1).
            var (succeeded, failed) = ApplyPresetActionToTargets(propertyAction, targets);
            numberOfSucceededActions += succeeded;
            numberOfFailedActions += failed;
        }

        return (numberOfSucceededActions, numberOfFailedActions);
    }

    public (int Succeeded, int Failed) ExecuteAction(IPresetAction action, ITargetLocator targetLocator)
    {
        var targets = targetLocator.GetTargets(action);
        return ExecuteAction(action, targets);
    }

    private (int Succeeded, int Failed) ApplyPresetActionToTargets(PropertyPresetAction presetAction, IEnumerable<object> targets)
    {
        var numberOfSucceeded = 0;
        var numberOfFailed = 0;
        
        var date = GameContextDateTime.Instance;
        
        // The foreach casts each element to BaseObject, so an element of any other type throws
        // InvalidCastException.
        foreach (BaseObject target in targets)
        {
            if (propertyPresetActionHandler.SetPropertyValue(target, presetAction))	
            {
                // The date is updated only after a successful write, keyed by the property that
                // was set.
                date.UpdateDate(target, presetAction.TargetProperty);
                numberOfSucceeded++;
            }
            else
            {
                numberOfFailed++;
            }
        }

        return (numberOfSucceeded, numberOfFailed);
    }
}
