using System.Collections.ObjectModel;
using System.Linq;

namespace Norvatec.Mvvm.ViewModels.Players
{
    internal partial class PlayerUnavailabilityViewModel
    {
        private ObservableCollection<PlayerUnavailabilityItemViewModel> items = new ObservableCollection<PlayerUnavailabilityItemViewModel>();
        private ObservableCollection<PlayerUnavailabilityItemViewModel> selectedItems = new ObservableCollection<PlayerUnavailabilityItemViewModel>();

        /// <summary>
        /// Lists one item per unavailability of the player, and clears the selection.
        /// </summary>
        public void LoadView()
        {
            var list = new ObservableCollection<PlayerUnavailabilityItemViewModel>();

            var unavailability = player?.PlayerStatus?.Unavailability;
            if (unavailability != null)
            {
                foreach (var item in unavailability)
                {
                    list.Add(new PlayerUnavailabilityItemViewModel(item));
                }
            }

            Items = list;
            SelectedItems = new ObservableCollection<PlayerUnavailabilityItemViewModel>();
        }

        /// <summary>
        /// Releases each selected entry from the player's list; an item leaves the view with it.
        /// </summary>
        private void RemoveSelectedUnavailability()
        {
            var unavailability = player?.PlayerStatus?.Unavailability;
            if (unavailability == null)
                return;

            foreach (var item in SelectedItems.ToList())
            {
                unavailability.Release(item.PlayerUnavailability);
                Items.Remove(item);
            }

            SelectedItems.Clear();
        }
    }
}
