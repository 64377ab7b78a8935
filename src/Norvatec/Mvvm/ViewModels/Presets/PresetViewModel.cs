/*
 * A view model for editing one preset: its name, category, active flag and an ordered list of
 * action view models. MapActions wraps stored actions in view models chosen by their runtime type,
 * and SaveChanges goes the other way, turning each view model back into an action on a Preset.
 * Setting SelectedActionType swaps the selected action for a new view model of another kind at the
 * same place in the list. DeleteAction removes the selected action and moves the selection.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Norvatec.Framework.Presets;
using Norvatec.Framework.Presets.Actions;
using Norvatec.Mvvm.ViewModels.Presets.Actions;

namespace Norvatec.Mvvm.ViewModels.Presets
{
    internal partial class PresetViewModel : ViewModel
    {
        private string name;

        private string category;

        private bool isActive;

        private PresetActionViewModel selectedAction;

        public ICommand NewActionCommand { get; private set; }

        public ICommand DeleteActionCommand { get; private set; }

        public string Name
        {
            get => name;
            set => this.RaiseAndSetIfChanged(ref name, value);
        }

        public string Category
        {
            get => category;
            set => this.RaiseAndSetIfChanged(ref category, value);
        }

        public bool IsActive
        {
            get => isActive;
            set => this.RaiseAndSetIfChanged(ref isActive, value);
        }

        public ObservableCollection<PresetActionViewModel> Actions
        {
            get => actions;
            set => this.RaiseAndSetIfChanged(ref actions, value);
        }

        public PresetActionViewModel SelectedAction
        {
            get => selectedAction;
            set
            {
                this.RaiseAndSetIfChanged(ref selectedAction, value);

                // SelectedActionType is read from SelectedAction, so it must be raised whenever
                // the selection changes.
                RaisePropertyChanged(nameof(SelectedActionType));
            }
        }

        public ObservableCollection<PresetActionType> ActionTypes
        {
            get => actionTypes;
            set => this.RaiseAndSetIfChanged(ref actionTypes, value);
        }

        /// <summary>
        /// This is null when no action is selected.
        /// </summary>
        public PresetActionType? SelectedActionType
        {
            get => SelectedAction?.Type;
            set
            {
                ConvertSelectedActionToNewType(value);

                // This is raised even when the conversion does nothing, so a bound picker reads
                // the getter again and shows the actual type of the selected action.
                RaisePropertyChanged(nameof(SelectedActionType));
            }
        }

        private ObservableCollection<PresetActionViewModel> MapActions(List<IPresetAction> actions)
        {
            // Null or empty input gives an empty collection, never null.
            if (actions == null || actions.Count == 0)
            {
                return new ObservableCollection<PresetActionViewModel>();
            }

            var viewModels = new List<PresetActionViewModel>();

            foreach (var action in actions)
            {
                // An action that matches none of these cases gets no view model and does not
                // appear in the returned list.
                switch (action)
                {
                    case CustomPresetAction custom:
                        viewModels.Add(new CustomPresetActionViewModel(custom));
                        break;

                    case PropertyPresetAction property:
                        viewModels.Add(new PropertyPresetActionViewModel(property));
                        break;

                    case AddPlayerInjuryPresetAction addPlayerInjury:
                        viewModels.Add(new AddPlayerInjuryPresetActionViewModel(addPlayerInjury));
                        break;

                    case SetStaffKnowledgePresetAction setStaffKnowledge:
                        viewModels.Add(new SetStaffKnowledgePresetActionViewModel(setStaffKnowledge));
                        break;

                    case TrainingHappinessPresetAction trainingHappiness:
                        viewModels.Add(new TrainingHappinessPresetActionViewModel(trainingHappiness));
                        break;
                }
            }

            return new ObservableCollection<PresetActionViewModel>(viewModels);
        }

        internal Preset SaveChanges()
        {
            // The lookup uses the current Name, so after a rename it searches for the new name,
            // and a new Preset is made when no preset has it.
            var preset = PresetManager.GetInstance().FindPreset(Name) ?? new Preset();

            preset.Category = Category;
            preset.Name = Name;
            // Each view model builds its own action, and the list order is kept, so the saved
            // actions run in the order shown.
            preset.Actions = Actions.Select(vm => vm.ToPresetAction()).ToList();
            preset.IsActive = IsActive;
            preset.Order = Order;

            return preset;
        }

        private void ConvertSelectedActionToNewType(PresetActionType? newType)
        {
            // Choosing the type the action already has returns here, so its current edits are not
            // reset to defaults.
            if (SelectedAction == null || !newType.HasValue || SelectedAction.Type == newType.Value)
            {
                return;
            }

            // Only the target kind carries over to the new view model; every other field starts at
            // its default. For a property action, the initializer's SelectedTargetType also fills
            // the property list.
            PresetActionViewModel newAction = null;

            switch (newType.Value)
            {
                case PresetActionType.Custom:
                    newAction = new CustomPresetActionViewModel { SelectedTargetType = SelectedAction.SelectedTargetType };
                    break;

                case PresetActionType.Property:
                    newAction = new PropertyPresetActionViewModel { SelectedTargetType = SelectedAction.SelectedTargetType };
                    break;

                case PresetActionType.AddPlayerInjury:
                    newAction = new AddPlayerInjuryPresetActionViewModel { SelectedTargetType = SelectedAction.SelectedTargetType };
                    break;

                case PresetActionType.SetStaffKnowledge:
                    newAction = new SetStaffKnowledgePresetActionViewModel { SelectedTargetType = SelectedAction.SelectedTargetType };
                    break;

                case PresetActionType.TrainingHappiness:
                    newAction = new TrainingHappinessPresetActionViewModel { SelectedTargetType = SelectedAction.SelectedTargetType };
                    break;
            }

            // A type with no case above leaves the current action unchanged.
            if (newAction == null)
            {
                return;
            }

            // The new view model replaces the old one in place, so the order of actions is kept.
            // If the selected action is not in Actions (index -1), nothing is replaced and the
            // selection stays.
            int existedActionIndex = Actions.IndexOf(SelectedAction);

            if (existedActionIndex >= 0)
            {
                Actions[existedActionIndex] = newAction;

                // This also raises SelectedActionType through the SelectedAction setter.
                SelectedAction = newAction;
            }
        }

        private void DeleteAction()
        {
            if (SelectedAction == null)
            {
                return;
            }

            Actions.Remove(SelectedAction);

            // The selection moves to the first remaining action, or to null when the list is now
            // empty.
            SelectedAction = Actions.FirstOrDefault();
        }
    }
}
