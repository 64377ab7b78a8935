/*
 * Groups presets under a named category and keeps their Order values numbered 1 to n in list
 * order. The presets sit in a private observable collection that is exposed only through a
 * read-only wrapper, so they can be changed only through this class's add, remove and move
 * methods. Each of those methods renumbers the whole list afterwards.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Norvatec.Framework.Extensions;

namespace Norvatec.Mvvm.ViewModels.Presets;

internal class PresetCategoryViewModel : ViewModel
{
    #region Private Members

    private bool isSelected;
    private string name;
    private ObservableCollection<PresetViewModel> presetsCollection;
    private ReadOnlyObservableCollection<PresetViewModel> readOnlyPresetsCollection;

    #endregion Private Members

    #region Constructor

    public PresetCategoryViewModel(string name)
    {
        this.name = name;
        presetsCollection = new ObservableCollection<PresetViewModel>();
        // The wrapper tracks presetsCollection, so later changes show up in Presets without
        // replacing it.
        Presets = new ReadOnlyObservableCollection<PresetViewModel>(presetsCollection);
    }

    internal PresetCategoryViewModel(string name, IEnumerable<PresetViewModel> presets)
    {
        this.name = name;
        // Presets are sorted by their existing Order, then renumbered, so gaps collapse: orders 5,
        // 2 and 9 become 1, 2 and 3 in the order 2, 5, 9.
        var sortedPresets = presets.OrderBy(x => x.Order).ToList();
        presetsCollection = new ObservableCollection<PresetViewModel>(sortedPresets);
        Reorder(sortedPresets);
        Presets = new ReadOnlyObservableCollection<PresetViewModel>(presetsCollection);
    }

    #endregion Constructor

    #region Properties

    public string Name
    {
        get => name;
        set => RaiseAndSetIfChanged(ref name, value);
    }

    public ReadOnlyObservableCollection<PresetViewModel> Presets
    {
            get => readOnlyPresetsCollection;
            private set => RaiseAndSetIfChanged(ref readOnlyPresetsCollection, value);
        }

    #endregion Properties

    public void AddPreset(PresetViewModel presetViewModel, bool? isSelected = null)
    {
        presetsCollection.Add(presetViewModel);

        // Passing null leaves the preset's current selection state unchanged.
        if (isSelected.HasValue)
            presetViewModel.IsSelected = isSelected.Value;

        Reorder(presetsCollection);
    }

    public void RemovePreset(PresetViewModel presetViewModel)
    {
        presetsCollection.Remove(presetViewModel);
        Reorder(presetsCollection);
    }

    public bool IsSelected
    {
        get => isSelected;
        set => RaiseAndSetIfChanged(ref isSelected, value);
    }

    /// <summary>
    /// Order is set to each item's 1-based position, so after any change the numbers match the
    /// visible order.
    /// </summary>
    private void Reorder(IList<PresetViewModel> presetViewModels)
    {
        var index = 0;

        while (index < presetViewModels.Count)
        {
            presetViewModels[index].Order = index + 1;
            index++;
        }
    }

    internal void MovePresetUp(PresetViewModel presetViewModel)
    {
        // The move only changes positions, so the renumbering that follows is what updates Order.
        presetsCollection.MoveItemUp(presetViewModel);
        Reorder(presetsCollection);
    }

    internal void MovePresetDown(PresetViewModel presetViewModel)
    {
        presetsCollection.MoveItemDown(presetViewModel);
        Reorder(presetsCollection);
    }
}
