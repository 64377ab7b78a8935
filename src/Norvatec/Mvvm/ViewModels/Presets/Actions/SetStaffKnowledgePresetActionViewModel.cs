/*
 * Edits one preset action that sets staff knowledge to a byte value for a chosen nation. The
 * parameterless constructor prepares the target types and the nation list, and the constructor
 * taking an action chains to it before copying the action's fields in. ToPresetAction turns the
 * chosen nation, value and targets back into an action. Description builds a readable summary of
 * the same settings.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using Norvatec.Framework.Extensions;
using Norvatec.Framework.Presets.Actions;
using Norvatec.Mvvm.ViewModels.Nations;

namespace Norvatec.Mvvm.ViewModels.Presets.Actions;

public class SetStaffKnowledgePresetActionViewModel : PresetActionViewModel
{
    private byte value;

    private IEnumerable<NationNameViewModel> availableCountries;

    private NationNameViewModel selectedNation;

    /// <summary>
    /// Target types and countries must exist before the mapping constructor runs, since it picks
    /// its country from AvailableCountries.
    /// </summary>
    public SetStaffKnowledgePresetActionViewModel()
    {
        SetAvailableTargetTypes();

        AvailableCountries = GameRelations.Instance.GetNationNameViewModels(true);
    }

    public SetStaffKnowledgePresetActionViewModel(SetStaffKnowledgePresetAction action) : this()
    {
        MapAction(action);

        Value = action.Value;

        // The country is matched by Id; if no nation has the action's CountryId, SelectedCountry
        // stays null.
        SelectedCountry = AvailableCountries.FirstOrDefault(x => x.Id == action.CountryId);
    }

    public IEnumerable<NationNameViewModel> AvailableCountries
    {
        get => availableCountries;
        set => RaiseAndSetIfChanged(ref availableCountries, value);
    }

    public NationNameViewModel SelectedCountry
    {
        get => selectedNation;
        set => RaiseAndSetIfChanged(ref selectedNation, value);
    }

    /// <summary>Gets/Sets the knowledge value to be applied to the selected staff.</summary>
    public byte Value
    {
        get => value;
        set => RaiseAndSetIfChanged(ref this.value, value);
    }

    /// <summary>
    /// The extra parameter only applies when targeting a team's staff members, so the view hides it
    /// for the other two target types.
    /// </summary>
    public override bool ShowExtraParameter => SelectedTargetType == Norvatec.Framework.Presets.PresetActionTargetType.TeamStaffMembers;

    public override PresetActionType Type => PresetActionType.SetStaffKnowledge;

    public override string Description
    {
        get
        {
            // With no country selected, the null name appends nothing, so the text reads action
            // type, two spaces, "To", then the value.
            return new StringBuilder()
                .Append(GetTranslatedActionType())
                .Append(" ")
                .Append(SelectedCountry?.Name)
                .Append(" ")
                .Append(TranslateDescriptionPart("To"))
                .Append(" ")
                .Append(Value)
                .ToString();
        }
    }

    public override IPresetAction ToPresetAction()
    {
        // With no country selected, CountryId is written as 0. Reloading then selects a country
        // only if some nation has Id 0.
        var selectedCountryId = SelectedCountry is null ? 0 : SelectedCountry.Id;

        return new SetStaffKnowledgePresetAction
        {
            CountryId = selectedCountryId,
            Value = Value,
            TargetIds = GetTargetIdsAsList(),
            TargetType = SelectedTargetType,
            ExtraParameter = ExtraParameter
        };
    }

    /// <summary>
    /// Knowledge can target single staff, a team's staff or a club's staff.
    /// </summary>
    private void SetAvailableTargetTypes()
    {
        TargetTypes = new ObservableCollection<Norvatec.Framework.Presets.PresetActionTargetType>()
        {
            Norvatec.Framework.Presets.PresetActionTargetType.Staff,
            Norvatec.Framework.Presets.PresetActionTargetType.TeamStaffMembers,
            Norvatec.Framework.Presets.PresetActionTargetType.ClubStaffMembers
        };
    }
}
