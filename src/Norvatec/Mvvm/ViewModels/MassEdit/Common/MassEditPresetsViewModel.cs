/*
 * Lets the user build an ordered list of presets for a mass edit and then runs them over a set of
 * objects. Presets come from the shared preset manager, filtered to one target type. Each preset
 * is held either in AvailablePresets or in AddedPresets, and AddPreset and RemovePreset move
 * entries between the two. ReloadView and ResetFilters rebuild both lists, and both record the
 * manager's update counter so that later reloads can skip work when nothing has changed.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.Presets;
using Norvatec.Framework.Presets.Interfaces;
using Norvatec.Mvvm.ViewModels.Common;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace Norvatec.Mvvm.ViewModels.MassEdit.Common
{
    internal class MassEditPresetsViewModel<T> : ViewModel, IPresetsViewModel<T>
        where T : BaseObject
    {
        private readonly PresetActionTargetType presetActionTargetType;

        private IPresetManager presetManager;

        private ObservableCollection<KeyValueViewModel<string>> availablePresets;
        private ObservableCollection<KeyValueViewModel<string>> addedPresets;
        private ObservableCollection<KeyValueViewModel<string>> selectedAddedPresets;

        private KeyValueViewModel<string> presetToAdd;
        private KeyValueViewModel<string> selectedAddedPreset;

        /// <summary>
        /// Manager update counter at the last rebuild; ReloadView compares against it to decide
        /// whether the lists are stale.
        /// </summary>
        private int presetsVersion;
        public MassEditPresetsViewModel(PresetActionTargetType presetActionTargetType)
            : base(false)
        {
            this.presetActionTargetType = presetActionTargetType;

            this.presetManager = PresetManager.GetInstance();

            // The Increase command adds the preset chosen in PresetToAdd, and the Decrease command
            // removes the selected added presets.
            this.IncreaseAttributesCommand = new AsyncRelayCommand(this.AddPreset, true);

            this.DecreaseAttributesCommand = new AsyncRelayCommand(this.RemovePreset, true);

            this.ResetFilters();
        }

        public ICommand IncreaseAttributesCommand { get; protected set; }
        public ICommand DecreaseAttributesCommand { get; protected set; }

        #region Properties to Bind
        public ObservableCollection<KeyValueViewModel<string>> AvailablePresets
        {
            get => this.availablePresets;
            set => this.RaiseAndSetIfChanged(ref this.availablePresets, value);
        }
        public KeyValueViewModel<string> PresetToAdd
        {
            get => this.presetToAdd;
            set => this.RaiseAndSetIfChanged(ref this.presetToAdd, value);
        }

        public ObservableCollection<KeyValueViewModel<string>> AddedPresets
        {
            get => this.addedPresets;
            set => this.RaiseAndSetIfChanged(ref this.addedPresets, value);
        }
        public ObservableCollection<KeyValueViewModel<string>> SelectedAddedPresets
        {
            get => this.selectedAddedPresets;
            set => this.RaiseAndSetIfChanged(ref this.selectedAddedPresets, value);
        }
        public KeyValueViewModel<string> SelectedAddedPreset
        {
            get => this.selectedAddedPreset;
            set => this.RaiseAndSetIfChanged(ref this.selectedAddedPreset, value);
        }
        #endregion

        /// <summary>
        /// Runs the added presets one after another in list order on the same items, and returns
        /// the sequence that was passed in.
        /// </summary>
        public IEnumerable<T> Apply(IEnumerable<T> items)
        {
            foreach (var preset in this.AddedPresets)
            {
                this.presetManager.ExecutePreset(preset.Key, items, this.presetActionTargetType); 
            }

            return items;
        }

        /// <summary>
        /// Unless forced, this does nothing while the manager counter still equals presetsVersion.
        /// Selections made by the user survive reloads where the presets still exist.
        /// </summary>
        internal void ReloadView(bool force = false)
        {
            if (force || this.presetsVersion != this.presetManager.PresetsUpdatedCounter)
            {
                IEnumerable<KeyValueViewModel<string>> allAvailablePresets = this.presetManager.GetActivePresetsApplicableTo(this.presetActionTargetType, null)
                    .Select(x => new KeyValueViewModel<string>(x.Name, this.TranslatePresetName(x)));

                // Presets that are already added are hidden from the available list, with keys
                // compared case-insensitively. Example: active presets {A, B, C} and added presets
                // {b, D} give available {A, C}.
                var availablePresetsToKeep = allAvailablePresets.Where(preset => !this.AddedPresets.Any(x => x.Key.Equals(preset.Key, StringComparison.InvariantCultureIgnoreCase))).ToList();

                this.AvailablePresets = new ObservableCollection<KeyValueViewModel<string>>(availablePresetsToKeep);
                this.PresetToAdd = this.AvailablePresets.FirstOrDefault();

                // Drops added presets that are no longer active. In the example above, D is
                // removed and b stays. The ToList lets AddedPresets be changed while the loop
                // runs.
                foreach (var addedPreset in this.AddedPresets.Where(addedPreset => !allAvailablePresets.Any(preset => preset.Key.Equals(addedPreset.Key, StringComparison.InvariantCultureIgnoreCase))).ToList())
                {
                    this.AddedPresets.Remove(addedPreset);
                }

                this.presetsVersion = this.presetManager.PresetsUpdatedCounter;
            }
        }

        /// <summary>
        /// Clears every added and selected preset and lists all active presets as available, so any
        /// earlier choices are lost.
        /// </summary>
        public void ResetFilters()
        {
            this.AddedPresets = new ObservableCollection<KeyValueViewModel<string>>();
            this.SelectedAddedPresets = new ObservableCollection<KeyValueViewModel<string>>();
            this.SelectedAddedPreset = null;

            IEnumerable<KeyValueViewModel<string>> allAvailablePresets = this.presetManager.GetActivePresetsApplicableTo(this.presetActionTargetType, null)
                    .Select(x => new KeyValueViewModel<string>(x.Name, this.TranslatePresetName(x))).ToList();

            this.AvailablePresets = new ObservableCollection<KeyValueViewModel<string>>(allAvailablePresets);
            this.PresetToAdd = this.AvailablePresets.FirstOrDefault();

            this.presetsVersion = this.presetManager.PresetsUpdatedCounter;
        }

        /// <summary>
        /// Looks up a localized name under Category + "Presets/" + Name. Example: Name "Young
        /// Talent" in category X is looked up as "XPresets/Young Talent", with "YoungTalent" as the
        /// fallback text.
        /// </summary>
        private string TranslatePresetName(Preset preset)
        {
            string resoucePath = preset.Category+"Presets/"+preset.Name;
            return Localization.Localize(resoucePath, preset?.Name?.Replace(" ", ""), true);
        }

        private void RemovePreset(object obj)
        {
            // Copies the multi-selection first, so the loop works over a fixed list.
            var selectedToRemove = this.SelectedAddedPresets.ToList();

            var selectedInComboBox = this.SelectedAddedPreset;

            foreach (var removeAddedPresets in selectedToRemove)
            {
                this.AddedPresets.Remove(removeAddedPresets);
                this.AvailablePresets.Add(removeAddedPresets);
            }

            // The combo-box selection is moved only if it is still in AddedPresets. This stops it
            // from being added to AvailablePresets a second time when it was also part of the
            // multi-selection.
            if (selectedInComboBox != null && this.AddedPresets.Remove(selectedInComboBox))
            {
                this.AvailablePresets.Add(selectedInComboBox);
            }

            this.SelectedAddedPresets.Clear();
            this.SelectedAddedPreset = null;
            // Removed presets are appended at the end of AvailablePresets. The current PresetToAdd
            // is kept, and only a null value is replaced by the first available preset.
            this.PresetToAdd = this.PresetToAdd ?? this.AvailablePresets.FirstOrDefault();
        }

        private void AddPreset()
        {
            // A null PresetToAdd, as happens when no presets are available, does nothing;
            // otherwise the next available preset becomes the new choice.
            if (this.PresetToAdd != null)
            {
                this.AddedPresets.Add(this.PresetToAdd);
                this.AvailablePresets.Remove(this.PresetToAdd);
                this.PresetToAdd = this.AvailablePresets.FirstOrDefault();
            }
        }
    }
}
