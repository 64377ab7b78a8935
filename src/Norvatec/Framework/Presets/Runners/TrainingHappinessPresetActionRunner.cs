/*
 * Sets training happiness on players and counts successes and failures per target.
 * CanExecuteAction accepts a TrainingHappinessPresetAction only when it targets Players or
 * TeamPlayers. ExecuteAction returns (0, 0) for any other action type or an empty target list,
 * logging the latter. Otherwise it hands each target to AddOrUpdateTrainingHappiness. Only Player
 * targets can succeed, and the player's own AddOrUpdateTrainingHappiness result decides whether
 * each one counts as a success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.Presets.Actions;
using Norvatec.Framework.Presets.Targets;

namespace Norvatec.Framework.Presets.Runners;

internal class TrainingHappinessPresetActionRunner : IPresetActionRunner
{
    public bool CanExecuteAction(IPresetAction action)
    {
        if (!(action is TrainingHappinessPresetAction)) 
            return false;
        
        // No other target type is accepted, even for the right action type.
        return action.TargetType == PresetActionTargetType.Players || action.TargetType == PresetActionTargetType.TeamPlayers;
    }

    public (int, int) ExecuteAction(IPresetAction action, IEnumerable<object> targets)
    {
        var numberOfSucceededActions = 0;
        var numberOfFailedActions = 0;
        var setTrainingHappinessAction = action as TrainingHappinessPresetAction;

        // A different action type returns (0, 0) without logging.
        if (setTrainingHappinessAction == null)
            return (numberOfSucceededActions, numberOfFailedActions);

        _ = GameContextDateTime.Instance;
        
        // An empty target list is logged and yields (0, 0).
        if (!targets.Any())
            AppLog.Logger.Error("TrainingHappinessPreset - Cannot Execute Preset Action - Targets list is empty");
        else
        {
            // Elements must be BaseObject or the cast throws InvalidCastException.
            foreach (BaseObject target in targets)
            {
                if (AddOrUpdateTrainingHappiness(target, setTrainingHappinessAction))
                    numberOfSucceededActions++;
                else
                    numberOfFailedActions++;
            }
        }
            
        return (numberOfSucceededActions, numberOfFailedActions);
    }

    public (int Succeeded, int Failed) ExecuteAction(IPresetAction action, ITargetLocator targetLocator)
    {
        var targets = targetLocator.GetTargets(action);
        return ExecuteAction(action, targets);
    }

    private static bool AddOrUpdateTrainingHappiness(object target, TrainingHappinessPresetAction action)
    {
        // A target that is not a Player counts as a failure.
        if (!(target is Player player))
            return false;

        // The action's value is passed on unchanged, and the player's bool result becomes the
        // success or failure count.
        return player.AddOrUpdateTrainingHappiness(action.Value);
    }
}
