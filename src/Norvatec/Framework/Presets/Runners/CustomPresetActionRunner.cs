/*
 * Runs custom presets on players, resolving targets either directly or through an ITargetLocator
 * and counting a success or failure for each one. The action's CustomType selects a single Player
 * operation, and that operation's boolean result decides how the target is counted.
 */
using System.Collections.Generic;
using System.Linq;

using Norvatec.Framework.GameObjects;
using Norvatec.Framework.GameObjects.Relations.Enums;
using Norvatec.Framework.Presets.Actions;
using Norvatec.Framework.Presets.Enums;
using Norvatec.Framework.Presets.Targets;

namespace Norvatec.Framework.Presets.Runners;

internal class CustomPresetActionRunner : IPresetActionRunner
{
    #region Implementation of IPresetActionRunner

    public bool CanExecuteAction(IPresetAction action)
    {
        // Only the action's type is checked; its TargetType is not inspected.
        return action is CustomPresetAction;
    }

    public (int, int) ExecuteAction(IPresetAction action, IEnumerable<object> targets)
    {
        var success = 0;
        var failure = 0;
        // A wrong action type and an empty target list both return (0, 0); only the empty list is
        // logged.
        if (!(action is CustomPresetAction preset))
        {
            return (success, failure);
        }
        if (!targets.Any())
        {
            FrameworkLog.Logger.Error("CustomPresetPreset - Cannot Execute Preset Action - Targets list is empty");
            return (success, failure);
        }
        foreach (var target in targets)
        {
            // The cast throws for targets that are not a BaseObject; a BaseObject that is not a
            // Player is counted as a failure.
            var obj = (BaseObject)target;
            if (ExecuteCustomAction(obj, preset))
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
        // Resolves targets and delegates to the list overload, so counting and empty-list logging
        // stay in one place.
        var targets = targetLocator.GetTargets(action);
        return ExecuteAction(action, targets);
    }

    #endregion

    private bool ExecuteCustomAction(object target, CustomPresetAction preset)
    {
        if (!(target is Player player))
        {
            return false;
        }
        var customType = preset.CustomType;
        switch (customType)
        {
            case CustomPresetType.UefaRegistration:
                return player.ApplyUefaRegistration();
            case CustomPresetType.RemoveInternationalWithdrawal:
                // RemoveIntWithdrawal returns no result, so this case always counts as a success.
                player.RemoveIntWithdrawal();
                return true;
            case CustomPresetType.SquadRegistration:
                return player.ApplySquadRegistration();
            case CustomPresetType.LibertadoresRegistration:
                return player.ApplyLibertadoresRegistration();
            case CustomPresetType.ClubWorldChampionshipRegistration:
                return player.ApplyClubWorldChampionshipRegistration();
            case CustomPresetType.TrainedAtCurrentClub:
                return player.MakeHomeGrown();
            case CustomPresetType.TrainedInCurrentNation:
                return player.MakeCountryGrown();
            case CustomPresetType.CreateHistoryPoint:
                return player.CreateCareerHistoryPoint();
            case CustomPresetType.ImproveTeamCohesion:
                return player.ImproveTeamCohesion();
            case CustomPresetType.DestroyTeamCohesion:
                return player.DestroyTeamCohesion();
            // Both North American registrations share one Player method and differ only by the
            // PlayerCompetitionRegistrationType passed in.
            case CustomPresetType.MajorLeagueSoccerRegistration:
                return player.ApplyCompetitionRegistration(PlayerCompetitionRegistrationType.MajorLeagueSoccerRegistration);
            case CustomPresetType.NorthAmericanChampionsLeagueRegistration:
                return player.ApplyCompetitionRegistration(PlayerCompetitionRegistrationType.NorthAmericanChampionsLeagueRegistration);
        }
        // Any CustomType without a case here is counted as a failure.
        return false;
    }
}
