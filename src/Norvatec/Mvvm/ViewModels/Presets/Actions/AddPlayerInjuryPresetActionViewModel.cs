/*
 * A view model for a preset action that adds an injury to one player or to a team's players. The
 * parameterless constructor limits the target kinds and loads the injury list from the current
 * game session. The constructor that takes a saved action runs it first, then copies the saved
 * fields and picks the injury whose id matches. ToPresetAction turns the edited state back into an
 * AddPlayerInjuryPresetAction.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Norvatec.Framework.Presets;
using Norvatec.Framework.Presets.Actions;
using Norvatec.Framework.Presets.Enums;
using Norvatec.Mvvm.ViewModels.Injuries;

namespace Norvatec.Mvvm.ViewModels.Presets.Actions
{
    public class AddPlayerInjuryPresetActionViewModel : PresetActionViewModel
    {
        private short numberOfDays;

        private IEnumerable<InjuryViewModel> availableInjuries;

        private InjuryViewModel selectedInjury;

        public AddPlayerInjuryPresetActionViewModel()
        {
            SetAvailableTargetTypes();

            // When GetGame returns null, the null-conditional leaves AvailableInjuries null
            // instead of empty, so readers of the list must allow null.
            AvailableInjuries = GameSession.GetGame(true)?.Injuries.Select(p => new InjuryViewModel(p)).ToList();
        }

        public AddPlayerInjuryPresetActionViewModel(AddPlayerInjuryPresetAction action) : this()
        {
            MapAction(action);

            NumberOfDays = action.NumberOfDays;
            // A missing InjuryId is looked up as 0; if no injury has that id, or no list was
            // loaded, SelectedInjury stays null.
            SelectedInjury = AvailableInjuries?.FirstOrDefault(injury => injury.Id == action.InjuryId.GetValueOrDefault(0));
        }

        public IEnumerable<InjuryViewModel> AvailableInjuries
        {
            get => availableInjuries;
            set => this.RaiseAndSetIfChanged(ref availableInjuries, value);
        }

        public InjuryViewModel SelectedInjury
        {
            get => selectedInjury;
            set => this.RaiseAndSetIfChanged(ref selectedInjury, value);
        }

        public short NumberOfDays
        {
            get => numberOfDays;
            set => this.RaiseAndSetIfChanged(ref numberOfDays, value);
        }

        /// <summary>
        /// The extra parameter only applies when the action targets a team's players.
        /// </summary>
        public override bool ShowExtraParameter => SelectedTargetType == PresetActionTargetType.TeamPlayers;

        public override PresetActionType Type => PresetActionType.AddPlayerInjury;

        public override string Description => $"ADD Injury TO {SelectedTargetType}";

        /// <summary>
        /// No selected injury is saved as InjuryId 0, which the loading constructor then searches
        /// for as id 0.
        /// </summary>
        public override IPresetAction ToPresetAction() => new AddPlayerInjuryPresetAction
        {
            InjuryId = SelectedInjury != null ? SelectedInjury.Id : 0,
            NumberOfDays = NumberOfDays,
            TargetIds = GetTargetIdsAsList(),
            TargetType = SelectedTargetType,
            ExtraParameter = ExtraParameter
        };

        /// <summary>
        /// Only Player and TeamPlayers can be chosen as targets for this action.
        /// </summary>
        private void SetAvailableTargetTypes()
        {
            TargetTypes = new ObservableCollection<PresetActionTargetType>
            {
                PresetActionTargetType.Player,
                PresetActionTargetType.TeamPlayers
            };
        }
    }
}
