/*
 * A view model for a preset action that applies one of the CustomPresetType values to a chosen
 * target. The constructor offers every defined value of that enum, and ToPresetAction packs the
 * chosen type with the target kind, target ids and extra parameter into a CustomPresetAction.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Norvatec.Framework.Presets;
using Norvatec.Framework.Presets.Actions;
using Norvatec.Framework.Presets.Enums;

namespace Norvatec.Mvvm.ViewModels.Presets.Actions
{
    public partial class CustomPresetActionViewModel : PresetActionViewModel
    {
        private CustomPresetType customType;

        public CustomPresetActionViewModel()
        {
            // Enum.GetValues supplies every defined member, so adding a member to CustomPresetType
            // makes it selectable here with no other change.
            AvailableTypes = new ObservableCollection<CustomPresetType>(Enum.GetValues(typeof(CustomPresetType)).Cast<CustomPresetType>());

            SetAvailableTargetTypes();
        }

        public CustomPresetType CustomType
        {
            get => customType;
            set => this.RaiseAndSetIfChanged(ref customType, value);
        }

        public ObservableCollection<CustomPresetType> AvailableTypes
        {
            get => availableTypes;
            set => this.RaiseAndSetIfChanged(ref availableTypes, value);
        }

        /// <summary>
        /// The extra parameter is shown only when the action targets a team's players.
        /// </summary>
        public override bool ShowExtraParameter => SelectedTargetType == PresetActionTargetType.TeamPlayers;

        public override PresetActionType Type => PresetActionType.Custom;

        /// <summary>
        /// The enum values appear in the summary under their member names.
        /// </summary>
        public override string Description => $"APPLY {CustomType} TO {SelectedTargetType}";

        public override IPresetAction ToPresetAction()
        {
            return new CustomPresetAction
            {
                CustomType = CustomType,
                TargetIds = GetTargetIdsAsList(),
                TargetType = SelectedTargetType,
                ExtraParameter = ExtraParameter
            };
        }
    }
}
