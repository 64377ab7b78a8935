/*
 * Edits a player's unavailability entries as a collection of PlayerUnavailabilityItemViewModel
 * wrappers. The add command creates an entry through the player, overwrites it with fixed defaults
 * and appends a wrapper to Items. SaveViewChanges later asks each wrapper in Items to save itself.
 * Items has to be assigned before either path runs, since both enumerate it directly.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Interfaces;

namespace Norvatec.Mvvm.ViewModels.Players
{
    internal partial class PlayerUnavailabilityViewModel : ViewModel, IGenericView, ISavableView
    {
        private readonly Player player;

        public PlayerUnavailabilityViewModel(Player player)
        {
            this.player = player;

            IncreaseAttributesCommand = new RelayCommand2(AddNewUnavailability, true);
            DecreaseAttributesCommand = new RelayCommand2(RemoveSelectedUnavailability, true);
        }

        public ICommand IncreaseAttributesCommand { get; protected set; }

        public ICommand DecreaseAttributesCommand { get; protected set; }

        public ObservableCollection<PlayerUnavailabilityItemViewModel> Items
        {
            get => items;
            set => RaiseAndSetIfChanged(ref items, value);
        }

        public ObservableCollection<PlayerUnavailabilityItemViewModel> SelectedItems
        {
            get => selectedItems;
            set => RaiseAndSetIfChanged(ref selectedItems, value);
        }

        public string SaveViewChanges()
        {
            foreach (var item in Items)
            {
                item.SaveChanges();
            }

            return string.Empty;
        }

        private void AddNewUnavailability()
        {
            // The first existing entry becomes the argument to AddUnavailability. If Items is
            // empty or its first entry has none, the search below looks across all players in the
            // context for the first one with any unavailability.
            var playerUnavailability = Items.FirstOrDefault()?.PlayerUnavailability;
            if (playerUnavailability == null)
            {
                playerUnavailability =
                    player
                        .Context.Players.FirstOrDefault(p => p.PlayerStatus.Unavailability.Count > 0)
                        ?.PlayerStatus.Unavailability.FirstOrDefault();
            }

            // If no entry was found anywhere, null is passed on; a null result means nothing is
            // added to Items.
            var playerUnavailabilityCopy = player.AddUnavailability(playerUnavailability);
            if (playerUnavailabilityCopy != null)
            {
                // Each new entry starts as a three-match global sending-off ban from the context's
                // current date, with none fulfilled and ItemRowId set to -1.
                playerUnavailabilityCopy.ItemRowId = -1;
                playerUnavailabilityCopy.Reason = UnavailabilityReason.SendingOff;
                playerUnavailabilityCopy.StartDate = player.Context.CurrentDate;
                playerUnavailabilityCopy.NumberOfMatches = 3;
                playerUnavailabilityCopy.Scope = UnavailabilityScope.GlobalBan;
                playerUnavailabilityCopy.NumberOfMatchesFulfilled = 0;
                var newItem = new PlayerUnavailabilityItemViewModel(playerUnavailabilityCopy);
                Items.Add(newItem);
            }
        }
    }
}
