/*
 * Lists each affiliation of one club as an AffiliationItemViewModel, tracks the selected one and
 * saves them all together.
 */
using System.Collections.ObjectModel;
using System.Linq;
using Norvatec.Framework.GameObjects;


namespace Norvatec.Mvvm.ViewModels.Clubs
{
    partial class AffiliationsViewModel : ViewModel , Interfaces.IGenericView , Interfaces.ISavableView
    {
        private AffiliationItemViewModel selectedItem;

        private readonly Club club;

        public AffiliationsViewModel(Club club)
        {
            this.club = club;
        }

        public ObservableCollection<AffiliationItemViewModel> Items
        {
            get => items;
            set => RaiseAndSetIfChanged(ref items, value);
        }

        public AffiliationItemViewModel SelectedItem
        {
            get => selectedItem;
            set => RaiseAndSetIfChanged(ref selectedItem, value);
        }

        /// <summary>
        /// Builds a new collection on every call, replacing the old item view models. SelectedItem
        /// becomes null when the club has no affiliations.
        /// </summary>
        public void LoadView()
        {
            Items = new ObservableCollection<AffiliationItemViewModel>(club.Affiliations.Select(p =>  new AffiliationItemViewModel(club, p)));

            SelectedItem = Items.FirstOrDefault();
        }

        /// <summary>
        /// Asks each item to save. The returned message is always empty.
        /// </summary>
        public string SaveViewChanges()
        {
            foreach(var item in Items)
                item.SaveChanges();
            return string.Empty;
        }
    }
}
