using System.Collections.ObjectModel;
using Norvatec.Framework.Presets;
using Norvatec.Framework.Presets.Actions;
using Norvatec.Framework.Presets.Enums;

namespace Norvatec.Mvvm.ViewModels.Presets.Actions
{
    public partial class CustomPresetActionViewModel
    {
        private ObservableCollection<CustomPresetType> availableTypes;

        public CustomPresetActionViewModel(CustomPresetAction action) : this()
        {
            MapAction(action);

            CustomType = action.CustomType;
        }

        /// <summary>
        /// Custom actions change players only (CustomPresetActionRunner), so single players or a
        /// team's players are the targets offered.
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
