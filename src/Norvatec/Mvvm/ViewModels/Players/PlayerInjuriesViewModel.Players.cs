using System.Collections.ObjectModel;
using System.Linq;
using Norvatec.Framework.GameObjects;

namespace Norvatec.Mvvm.ViewModels.Players
{
    internal partial class PlayerInjuriesViewModel
    {
        private ObservableCollection<PlayerInjuryItemViewModel> items = new ObservableCollection<PlayerInjuryItemViewModel>();
        private ObservableCollection<PlayerInjuryItemViewModel> selectedItems = new ObservableCollection<PlayerInjuryItemViewModel>();

        public PlayerInjuriesViewModel(Player player)
        {
            this.player = player;

            // As in the unavailability list, these commands add and remove injuries rather than
            // change attributes.
            IncreaseAttributesCommand = new RelayCommand2(AddNewInjury, true);
            DecreaseAttributesCommand = new RelayCommand2(RemoveSelectedInjuries, true);
        }

        /// <summary>
        /// Lists one item per injury of the player, and clears the selection.
        /// </summary>
        public void LoadView()
        {
            var list = new ObservableCollection<PlayerInjuryItemViewModel>();

            var injuries = player?.PlayerStatus?.Injuries;
            if (injuries != null)
            {
                foreach (var injury in injuries)
                {
                    list.Add(new PlayerInjuryItemViewModel(injury));
                }
            }

            Items = list;
            SelectedItems = new ObservableCollection<PlayerInjuryItemViewModel>();
        }

        /// <summary>
        /// Releases each selected injury from the player's list; an item leaves the view with it.
        /// </summary>
        private void RemoveSelectedInjuries()
        {
            var injuries = player?.PlayerStatus?.Injuries;
            if (injuries == null)
                return;

            foreach (var item in SelectedItems.ToList())
            {
                injuries.Release(item.PlayerInjury);
                Items.Remove(item);
            }

            SelectedItems.Clear();
        }
    }
}
