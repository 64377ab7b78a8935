/*
 * Turns the team's club vision culture entries into a bindable list of item view models, keeps the
 * user's selection across reloads, and pushes edits back on save. LoadView rebuilds Items from the
 * team details and then restores the selection, so Items must be assigned before the selection
 * helper runs. SaveViewChanges asks each item to save itself.
 */
using System.Collections.ObjectModel;
using System.Linq;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Interfaces;

namespace Norvatec.Mvvm.ViewModels.Clubs
{
    internal class ClubVisionViewModel : ViewModel, IGenericView, ISavableView
    {
        private ObservableCollection<ClubCultureItemViewModel> items;
        private ClubCultureItemViewModel selectedItem;

        private readonly Team team;

        public ClubVisionViewModel(Team team) : base(false)
        {
            this.team = team;
        }

        public ObservableCollection<ClubCultureItemViewModel> Items
        {
            get => items;
            set => RaiseAndSetIfChanged(ref items, value);
        }

        public ClubCultureItemViewModel SelectedItem
        {
            get => selectedItem;
            set => RaiseAndSetIfChanged(ref selectedItem, value);
        }

        public void LoadView()
        {
            // Any null link in the team, details or vision chain ends the load early and leaves
            // Items and SelectedItem as they were.
            var clubVision = team?.TeamDetails?.ClubVision;
            if (clubVision is null)
            {
                return;
            }

            // The old selection is captured before Items is replaced because the new list holds
            // freshly built item objects.
            var currentClubCultureItemViewModel = SelectedItem;
            Items =
                new ObservableCollection<ClubCultureItemViewModel>(
                    clubVision.ClubCulture.Select(p => new ClubCultureItemViewModel(p)));
            SelectedItem = KeepPreviousSelectionOrSelectFirstItem(currentClubCultureItemViewModel);
        }

        public string SaveViewChanges()
        {
            foreach (var item in Items ?? Enumerable.Empty<ClubCultureItemViewModel>())
            {
                item.SaveChanges();
            }
            
            return string.Empty;
        }

        private ClubCultureItemViewModel KeepPreviousSelectionOrSelectFirstItem(
            ClubCultureItemViewModel previousSelection)
        {
            if (previousSelection != null)
            {
                // The match uses IsSameClubCultureItem rather than reference equality, since the
                // previous object is no longer in the list.
                var sameViewModel = Items.FirstOrDefault(x => previousSelection.IsSameClubCultureItem(x));
                if (sameViewModel != null)
                {
                    return sameViewModel;
                }
            }

            // With no prior selection, or no match for it, the first item is chosen. An empty list
            // yields null.
            return Items.FirstOrDefault();
        }
    }
}
