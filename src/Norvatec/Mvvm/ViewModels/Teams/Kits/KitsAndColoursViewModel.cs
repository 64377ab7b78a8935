/*
 * Builds one KitItemInformationViewModel for each kit entry of a club, sorted by KitNumber, and
 * selects the first one. On save, it asks each item to write its edits back into its own
 * KitAndColours object.
 */
using System.Collections.Generic;
using System.Linq;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Interfaces;

namespace Norvatec.Mvvm.ViewModels.Teams.Kits
{
    class KitsAndColoursViewModel : ViewModel, IGenericView, ISavableView
    {
        private readonly AbstractClub abstractClub;

        private IEnumerable<KitItemInformationViewModel> items;

        private KitItemInformationViewModel selectedItem;

        public KitsAndColoursViewModel(AbstractClub abstractClub)
        {
            this.abstractClub = abstractClub;
        }

        public IEnumerable<KitItemInformationViewModel> Items
        {
            get => items;

            set => RaiseAndSetIfChanged(ref items, value);
        }

        public KitItemInformationViewModel SelectedItem
        {
            get => selectedItem;

            set => RaiseAndSetIfChanged(ref selectedItem, value);
        }

        public void LoadView()
        {
            if (abstractClub == null)
                return;

            var kitsAndColours = abstractClub.KitsAndColours;

            if (kitsAndColours != null)
            {
                // ToList materialises the sequence once, so Items keeps the same view model
                // instances. Re-enumerating the projection would create new ones and lose their
                // edits.
                Items = kitsAndColours
                    .Select(p => new KitItemInformationViewModel(p))
                    .OrderBy(p => p.KitNumber)
                    .ToList();

                // Null when the club has no kit entries.
                SelectedItem = Items.FirstOrDefault();
            }
        }

        /// <summary>
        /// Every item saves into its own entry, and the method returns an empty string whatever the
        /// items return.
        /// </summary>
        public string SaveViewChanges()
        {
            foreach (var item in Items)
            {
                var message = item.SaveViewChanges();
            }

            return string.Empty;
        }
    }
}
