/*
 * Backs the preset editor. It wraps each preset from the shared PresetManager in a
 * PresetViewModel, collects their distinct categories, and keeps edits in memory until SaveChanges
 * writes them back. SaveChanges first removes the presets recorded in deletedPresets by name, then
 * clears the manager, re-adds one preset built from each entry in Presets, and persists the result
 * with SavePresets. AddNewCategory adds a typed name to the bound category list when it is not
 * already there.
 */
using Norvatec.Framework.Presets;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace Norvatec.Mvvm.ViewModels.Presets
{
    internal partial class PresetsViewModel : ViewModel
    {
        private PresetManager presetManager;
        private PresetViewModel selectedPreset;
        private List<PresetViewModel> deletedPresets;
        private string newCategoryName;

        public PresetsViewModel()
        {
            presetManager = PresetManager.GetInstance();
            // Select is deferred, so the categories query and the Presets collection each
            // enumerate it and construct their own PresetViewModel instances.
            IEnumerable<PresetViewModel> presetVMs = presetManager.AllPresets.Select(x => new PresetViewModel(x));
            // Categories come only from the presets' own Category values, with duplicates removed
            // in first-seen order; a category with no presets appears only once added through
            // AddNewCategory.
            IEnumerable<string> categories = presetVMs.Select(p => p.Category).Distinct();

            AddPresetCommand = new RelayCommand(AddPreset, true);
            RemovePresetCommand = new RelayCommand(RemovePreset, true);
            AddNewCategoryCommand = new RelayCommand(AddNewCategory, true);

            Presets = new ObservableCollection<PresetViewModel>(presetVMs);
            AvailableCategories = new ObservableCollection<string>(categories);
            // Starts with the first preset selected, or null when the manager has no presets.
            SelectedPreset = this.Presets.FirstOrDefault();
            deletedPresets = new List<PresetViewModel>();
        }

        public ICommand AddPresetCommand { get; private set; }
        public ICommand RemovePresetCommand { get; private set; }
        public ICommand SaveCommand { get; set; }
        public ICommand CancelCommand { get; set; }
        public ICommand AddNewCategoryCommand { get; set; }

        public ObservableCollection<PresetViewModel> Presets
        {
            get => presets;
            set => this.RaiseAndSetIfChanged(ref presets, value);
        }
        public ObservableCollection<string> AvailableCategories
        {
            get => availableCategories;
            set => this.RaiseAndSetIfChanged(ref availableCategories, value);
        }
        public PresetViewModel SelectedPreset
        {
            get => selectedPreset;
            set => this.RaiseAndSetIfChanged(ref selectedPreset, value);
        }
        public string NewCategoryName
        {
            get => newCategoryName;
            set => this.RaiseAndSetIfChanged(ref newCategoryName, value);
        }

        internal void SaveChanges()
        {
            // Deleted presets are looked up by Name, so removal relies on the name the view model
            // holds at save time.
            foreach (PresetViewModel presetVM in deletedPresets)
            {
                Framework.Presets.Preset presetToRemove = presetManager.FindPreset(presetVM.Name);
                presetManager.RemovePreset(presetToRemove);
            }
            // The manager is emptied and then refilled from Presets in list order, one preset
            // produced by each view model's SaveChanges.
            presetManager.ClearAll();
            foreach (PresetViewModel presetVM in Presets)
            {
                Framework.Presets.Preset preset = presetVM.SaveChanges();
                presetManager.AddPreset(preset);
            }
            presetManager.SavePresets();
        }
        private void AddNewCategory()
        {
            // Contains compares strings exactly and case-sensitively, so "Defense" and "defense"
            // become two categories; the input field is reset even when the name was already
            // present.
            if (!AvailableCategories.Contains(NewCategoryName))
            {
                AvailableCategories.Add(NewCategoryName);
            }
            NewCategoryName = string.Empty;
        }
    }
}
