/*
 * Edits one preset action that sets training happiness to a signed byte value for players. The
 * parameterless constructor sets the player target types and a default value, and the constructor
 * taking an action chains to it, then overwrites the value and targets. ToPresetAction writes the
 * value and targets back into a new action.
 */
using System.Collections.ObjectModel;
using System.Text;
using Norvatec.Framework.Presets.Actions;

namespace Norvatec.Mvvm.ViewModels.Presets.Actions;

public class TrainingHappinessPresetActionViewModel : PresetActionViewModel
{
    private sbyte value;

    public TrainingHappinessPresetActionViewModel()
    {
        SetAvailableTargetTypes();
        // 100 is the starting value for a new action; loading an existing action replaces it.
        Value = 100;
    }

    public TrainingHappinessPresetActionViewModel(TrainingHappinessPresetAction action) : this()
    {
        MapAction(action);
        Value = action.Value;
    }

    public sbyte Value
    {
        get => value;
        set => RaiseAndSetIfChanged(ref this.value, value);
    }

    /// <summary>
    /// The extra parameter is shown only when targeting a team's players.
    /// </summary>
    public override bool ShowExtraParameter => SelectedTargetType == Norvatec.Framework.Presets.PresetActionTargetType.TeamPlayers;

    public override PresetActionType Type => PresetActionType.TrainingHappiness;

    public override string Description
    {
        get
        {
            // With Value 100, the text reads the translated "Set", the action type, the translated
            // "To" and then 100.
            return new StringBuilder()
                .Append(TranslateDescriptionPart("Set"))
                .Append(" ")
                .Append(GetTranslatedActionType())
                .Append(" ")
                .Append(TranslateDescriptionPart("To"))
                .Append(" ")
                .Append(Value)
                .ToString();
        }
    }

    public override IPresetAction ToPresetAction()
    {
        return new TrainingHappinessPresetAction
        {
            Value = Value,
            TargetIds = GetTargetIdsAsList(),
            TargetType = SelectedTargetType,
            ExtraParameter = ExtraParameter
        };
    }

    /// <summary>
    /// Only a single player or a team's players can be targeted.
    /// </summary>
    private void SetAvailableTargetTypes()
    {
        TargetTypes = new ObservableCollection<Norvatec.Framework.Presets.PresetActionTargetType>()
        {
            Norvatec.Framework.Presets.PresetActionTargetType.Player,
            Norvatec.Framework.Presets.PresetActionTargetType.TeamPlayers
        };
    }
}
