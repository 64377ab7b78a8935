using System;
using System.Collections.ObjectModel;
using System.Linq;
using Norvatec.Framework.Presets;
using Norvatec.Mvvm.ViewModels.Presets.Actions;

namespace Norvatec.Mvvm.ViewModels.Presets
{
    internal partial class PresetViewModel
    {
        private ObservableCollection<PresetActionViewModel> actions;

        private ObservableCollection<PresetActionType> actionTypes;

        /// <summary>
        /// One list for every preset: the manager's action type box keeps its item when it moves
        /// to another preset, so it writes no type of the previous preset into the new one.
        /// </summary>
        private static readonly ObservableCollection<PresetActionType> AllActionTypes = new ObservableCollection<PresetActionType>(Enum.GetValues(typeof(PresetActionType)).Cast<PresetActionType>());

        /// <summary>
        /// Edits a copy of the preset's fields; the preset itself is written by SaveChanges. The
        /// first action, if any, is selected.
        /// </summary>
        internal PresetViewModel(Preset preset)
        {
            name = preset.Name;
            category = preset.Category;
            isActive = preset.IsActive;
            order = preset.Order;

            Actions = MapActions(preset.Actions);
            ActionTypes = AllActionTypes;

            NewActionCommand = new RelayCommand(NewAction, true);
            DeleteActionCommand = new RelayCommand(DeleteAction, true);

            SelectedAction = Actions.FirstOrDefault();
        }

        /// <summary>
        /// Appends a property action (the first action type) on the selected action's target
        /// type, or on players when none is selected, and selects it.
        /// </summary>
        private void NewAction()
        {
            var action = new PropertyPresetActionViewModel
            {
                SelectedTargetType = SelectedAction?.SelectedTargetType ?? PresetActionTargetType.Player
            };

            Actions.Add(action);
            SelectedAction = action;
        }
    }
}
