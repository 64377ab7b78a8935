/*
 * Applies an injury preset to players, counting one success or failure per target. A player who is
 * already injured keeps that injury, and only its timing is restarted. Otherwise the code finds an
 * existing player-injury record and an Injury in the player's GameContext, attaches them through
 * Player.AddInjury, and then sets the duration.
 */
using System.Collections.Generic;
using System.Linq;

using Norvatec.Framework.GameObjects;
using Norvatec.Framework.Presets.Actions;
using Norvatec.Framework.Presets.Targets;

namespace Norvatec.Framework.Presets.Runners;

internal class AddPlayerInjuryPresetActionRunner : IPresetActionRunner
{
    #region Implementation of IPresetActionRunner

    public bool CanExecuteAction(IPresetAction action)
    {
        // A target type left at the enum default is accepted alongside TeamPlayers, so an action
        // with no target type set still qualifies.
        return action is AddPlayerInjuryPresetAction
            && (action.TargetType == default(PresetActionTargetType) || action.TargetType == PresetActionTargetType.TeamPlayers);
    }

    public (int, int) ExecuteAction(IPresetAction action, IEnumerable<object> targets)
    {
        var success = 0;
        var failure = 0;
        if (!(action is AddPlayerInjuryPresetAction preset))
        {
            return (success, failure);
        }
        if (!targets.Any())
        {
            FrameworkLog.Logger.Error("AddPlayerInjuryPreset - Cannot Execute Preset Action - Targets list is empty");
            return (success, failure);
        }
        foreach (var target in targets)
        {
            // The cast to BaseObject throws for any other kind of target; a BaseObject that is not
            // a Player counts as a failure.
            if (AddInjury((BaseObject)target, preset))
            {
                success += 1;
            }
            else
            {
                failure += 1;
            }
        }
        return (success, failure);
    }

    public (int, int) ExecuteAction(IPresetAction action, ITargetLocator targetLocator)
    {
        var targets = targetLocator.GetTargets(action);
        return ExecuteAction(action, targets);
    }

    #endregion

    private static bool AddInjury(object target, AddPlayerInjuryPresetAction action)
    {
        if (!(target is Player player))
        {
            return false;
        }
        var gameContext = player.GameContext;
        // Restarts the existing injury instead of adding one, so a preset of 14 days makes it last
        // at least 14 days from the current game date.
        if (player.IsInjured)
        {
            ApplyDays(action, player.PlayerInjury);
        }
        else
        {
            // Both lookups must succeed before anything is added; if either finds nothing the
            // player is left unchanged and counted as a failure.
            var playerInjury = GetPlayerInjury(action, gameContext);
            if (playerInjury == null)
            {
                return false;
            }
            var injury = GetInjury(action, gameContext);
            if (injury == null)
            {
                return false;
            }
            // The record returned by AddInjury, not the looked-up one, receives the Injury and the
            // duration.
            var foundPlayerInjury = player.AddInjury(playerInjury);
            foundPlayerInjury.Injury = injury;
            ApplyDays(action, foundPlayerInjury);
        }
        return true;
    }

    private static void ApplyDays(AddPlayerInjuryPresetAction action, PlayerInjury playerInjury)
    {
        playerInjury.StartDate = playerInjury.GameContext.CurrentDate;
        playerInjury.MinimumDays = action.NumberOfDays;
    }

    private static Injury GetInjury(AddPlayerInjuryPresetAction action, GameContext gameContext)
    {
        if (action.InjuryId.HasValue)
        {
            // With an InjuryId set, an id absent from the context gives null and so a failure;
            // with none, the first injury in the context is used.
            return gameContext.Injuries.FirstOrDefault(p => p.Id == action.InjuryId.Value);
        }
        return gameContext.Injuries.FirstOrDefault();
    }

    private static PlayerInjury GetPlayerInjury(AddPlayerInjuryPresetAction action, GameContext gameContext)
    {
        // First looks for any player's record whose Injury matches InjuryId. Failing that, it
        // takes the first record of the first player who has any. It returns null when no player
        // has one.
        var foundInjury = gameContext.Players.FirstOrDefault(p => p.PlayerStatus.Injuries.Any(x => x.Injury.Id == action.InjuryId))
            ?.PlayerStatus.Injuries.FirstOrDefault(x => x.Injury.Id == action.InjuryId);
        if (foundInjury != null)
        {
            return foundInjury;
        }
        return gameContext.Players.FirstOrDefault(p => p.PlayerStatus.Injuries.Any())
            ?.PlayerStatus.Injuries.FirstOrDefault();
    }
}
