using System.Collections.ObjectModel;
using System.Linq;
using Norvatec.Framework.Presets;

namespace Norvatec.Mvvm.ViewModels.Presets
{
    internal partial class PresetsViewModel
    {
        private const string NewPresetName = "New Preset";

        private ObservableCollection<PresetViewModel> presets;

        private ObservableCollection<string> availableCategories;

        /// <summary>
        /// Adds an empty, active preset under a name no listed preset has ("New Preset",
        /// "New Preset 2", ...), in the selected preset's category (else the first category), and
        /// selects it. It is written only by SaveChanges.
        /// </summary>
        private void AddPreset()
        {
            var presetName = NewPresetName;
            var number = 2;

            while (Presets.Any(p => string.Equals(p.Name, presetName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                presetName = $"{NewPresetName} {number++}";
            }

            var category = SelectedPreset?.Category ?? AvailableCategories.FirstOrDefault();
            var presetViewModel = new PresetViewModel(new Preset(presetName, category));

            Presets.Add(presetViewModel);
            SelectedPreset = presetViewModel;
        }

        /// <summary>
        /// Takes the selected preset off the list and selects the first remaining one. A preset
        /// the manager holds under that name is remembered, so SaveChanges deletes it (and its
        /// file); one added in this dialog and never saved just goes.
        /// </summary>
        private void RemovePreset()
        {
            if (SelectedPreset == null)
            {
                return;
            }

            if (presetManager.FindPreset(SelectedPreset.Name) != null)
            {
                deletedPresets.Add(SelectedPreset);
            }

            Presets.Remove(SelectedPreset);
            SelectedPreset = Presets.FirstOrDefault();
        }
    }
}
