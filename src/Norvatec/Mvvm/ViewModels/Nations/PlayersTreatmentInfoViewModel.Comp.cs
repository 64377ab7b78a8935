using System;
using System.Collections.ObjectModel;
using System.Linq;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Enums;

namespace Norvatec.Mvvm.ViewModels.Nations
{
    internal partial class PlayersTreatmentInfoViewModel
    {
        private ObservableCollection<GenericItemViewModel> availableItems;

        /// <summary>
        /// Shows the entry as its kind (agreement, continent, nation, excluded nation or region)
        /// with the object it refers to selected among all the game's objects of that kind.
        /// </summary>
        public PlayersTreatmentInfoViewModel(PlayersTreatmentInfo playersTreatmentInfo)
        {
            this.playersTreatmentInfo = playersTreatmentInfo;
            AvailableTypes = Enum.GetValues(typeof(NationTreatmentType)).Cast<NationTreatmentType>();
            // Setting the type fills AvailableItems and selects their first entry.
            SelectedType = GetTypeFromPlayersTreatmentInfo();

            BaseObject current = SelectedType switch
            {
                NationTreatmentType.Agreement => playersTreatmentInfo.Agreement,
                NationTreatmentType.Continent => playersTreatmentInfo.Continent,
                NationTreatmentType.ExcludedNation => playersTreatmentInfo.ExcludedNation,
                NationTreatmentType.Nation => playersTreatmentInfo.Nation,
                _ => playersTreatmentInfo.Region
            };

            // Objects are equal when they lie at the same address.
            SelectedItem = AvailableItems.FirstOrDefault(item => item.BaseObject == current) ?? SelectedItem;
        }
    }
}
