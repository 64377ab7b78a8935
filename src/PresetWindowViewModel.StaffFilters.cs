/*
 * Two handlers decide which preset actions they accept and apply them to a player entity. The
 * injury handler accepts injury actions aimed at players or team players, then either refreshes an
 * existing injury or adds a new one; the custom handler dispatches on the action's custom type.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.Presets;
using Norvatec.Framework.Presets.Actions;
using Norvatec.Framework.Presets.Enums;

internal partial class InjuryPresetHandler : IPresetActionValidator
{
    public bool CanApply(IPresetAction action)
    {
        if (action is AddPlayerInjuryPresetAction actionInfo)
            if (actionInfo.TargetType == PresetActionTargetType.Player ||
                actionInfo.TargetType == PresetActionTargetType.TeamPlayers)
                return true;

        return false;
    }

    private static bool ProcessPlayerInjuryPresetAction(object entity,
        AddPlayerInjuryPresetAction presetActionInfo)
    {
        if (!(entity is Player player)) return false;
        var context = player.Context;

        // An injured player keeps the current injury, which only gets its start date and minimum
        // days overwritten.
        if (player.IsInjured)
        {
            SetPresetInjury(presetActionInfo, player.PlayerInjury);
            return true;
        }

        // Both lookups are checked before AddInjury, so a null from either leaves the player
        // without a new injury and returns false.
        var newInjury = CreatePlayerInjury(presetActionInfo, context);
        if (newInjury == null) return false;
        var customInjury = GetInjury(presetActionInfo, context);
        if (customInjury == null) return false;
        var playerInjury = player.AddInjury(newInjury);
        playerInjury.Injury = customInjury;
        SetPresetInjury(presetActionInfo, playerInjury);
        return true;
    }

    private static void SetPresetInjury(AddPlayerInjuryPresetAction presetActionInfo,
        PlayerInjury customInjury)
    {
        // Applying the preset again restarts the injury at the current context timestamp.
        customInjury.StartDate = customInjury.Context.Timestamp;
        customInjury.MinimumDays = presetActionInfo.NumberOfDays;
    }
}

internal class CustomPresetHandler : IPresetActionValidator
{
    public bool CanApply(IPresetAction action)
    {
        return action is CustomPresetAction;
    }

    private bool ProcessCustomPresetAction(object entity, CustomPresetAction presetActionInfo)
    {
        if (!(entity is Player player)) return false;
        switch (presetActionInfo.CustomType)
        {
            case CustomPresetType.RegisterUefaRelations:
                return player.RegisterUefaRelations();
            case CustomPresetType.RemoveInternationalWithdrawal:
                // This type always reports success, while RegisterUefaRelations passes on its own
                // result; any other custom type gives false.
                player.UpdateCountryRelations();

                return true;
        }

        return false;
    }
}
