/*
 * Edits one PlayersTreatmentInfo by letting the user pick a treatment type and then one object of
 * that type. Setting SelectedType rebuilds AvailableItems from the matching collection of the
 * info's Context and selects the first entry. SaveChanges then writes the selected object into the
 * info field that matches its runtime type. GetTypeFromPlayersTreatmentInfo works the other way,
 * deriving a type from whichever field is already set.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Enums;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Norvatec.Mvvm.ViewModels.Nations
{
    internal partial class PlayersTreatmentInfoViewModel : ViewModel
    {
        private GenericItemViewModel selectedItem;
        private IEnumerable<NationTreatmentType> availableTypes;
        private NationTreatmentType selectedType;
        private PlayersTreatmentInfo playersTreatmentInfo;

        // Properties
        public PlayersTreatmentInfo PlayersTreatmentInfo => playersTreatmentInfo;
        public ObservableCollection<GenericItemViewModel> AvailableItems
        {
            get => availableItems;
            set => RaiseAndSetIfChanged(ref availableItems, value);
        }
        public GenericItemViewModel SelectedItem
        {
            get => selectedItem;
            set => RaiseAndSetIfChanged(ref selectedItem, value);
        }
        public IEnumerable<NationTreatmentType> AvailableTypes
        {
            get => availableTypes;
            set => RaiseAndSetIfChanged(ref availableTypes, value);
        }
        public NationTreatmentType SelectedType
        {
            get => selectedType;
            // Rebuilds the list after every assignment, even one with the same value, so any
            // earlier selection is replaced by the new list's first item.
            set
            {
                RaiseAndSetIfChanged(ref selectedType, value);
                UpdateAvailableItemsFromType();
            }
        }

        // Methods
        public void SaveChanges()
        {
            // An empty list leaves SelectedItem null, and then nothing is written.
            if (SelectedItem == null) return;
            // Only the field matching the object's runtime type is assigned; the other fields keep
            // their current values, and objects of any other type are ignored.
            switch (SelectedItem.BaseObject)
            {
                case Agreement a:
                    playersTreatmentInfo.Agreement = a;
                    break;
                case Continent c:
                    playersTreatmentInfo.Continent = c;
                    break;
                case Region r:
                    playersTreatmentInfo.Region = r;
                    break;
                case Nation n:
                    // Both nation types list the same Nations, so SelectedType decides the field;
                    // any other type writes nothing.
                    switch (SelectedType)
                    {
                        case NationTreatmentType.Nation:
                            playersTreatmentInfo.Nation = n;
                            break;
                        case NationTreatmentType.ExcludedNation:
                            playersTreatmentInfo.ExcludedNation = n;
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// The first set field wins, so with both Agreement and Nation set this returns Agreement,
        /// and ExcludedNation outranks Nation. When none of the four is set, the result is Region.
        /// </summary>
        private NationTreatmentType GetTypeFromPlayersTreatmentInfo()
        {
            if (playersTreatmentInfo.Agreement != null) return NationTreatmentType.Agreement;
            if (playersTreatmentInfo.Continent != null) return NationTreatmentType.Continent;
            if (playersTreatmentInfo.ExcludedNation != null) return NationTreatmentType.ExcludedNation;
            if (playersTreatmentInfo.Nation != null) return NationTreatmentType.Nation;
            return NationTreatmentType.Region;
        }
        private void UpdateAvailableItemsFromType()
        {
            var s = playersTreatmentInfo.Context;
            // Unlisted enum values produce an empty list.
            AvailableItems = new ObservableCollection<GenericItemViewModel>(
                SelectedType switch
                {
                    NationTreatmentType.Agreement => s.Agreements.Select(p => new GenericItemViewModel(p.Name, p)),
                    NationTreatmentType.Continent => s.Continents.Select(p => new GenericItemViewModel(p.Name, p)),
                    NationTreatmentType.ExcludedNation => s.Nations.Select(p => new GenericItemViewModel(p.Name, p)),
                    NationTreatmentType.Nation => s.Nations.Select(p => new GenericItemViewModel(p.Name, p)),
                    NationTreatmentType.Region => s.Regions.Select(p => new GenericItemViewModel(p.Name, p)),
                    _ => Enumerable.Empty<GenericItemViewModel>()
                });
            // FirstOrDefault gives null for an empty list.
            SelectedItem = AvailableItems.FirstOrDefault();
        }
    }
}
