/*
 * Builds one tri-state item for each move code in Player.ValidMoveBits and uses the items to
 * filter players. An item left at null imposes nothing. True keeps only players that have the
 * move, and false keeps only players that lack it. The select-all command sets every item to true
 * and the clear-all command sets every item back to null. ResetFilters rebuilds both the list and
 * the two commands.
 */
using Norvatec.Framework;
using Norvatec.Framework.GameObjects;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace Norvatec.Mvvm.ViewModels.AdvancedSearch.Players
{
    internal partial class PreferredMoveItemViewModel : ViewModel
    {
        /// <summary>
        /// Null means the move is not used as a filter, so Filter skips the item.
        /// </summary>
        private bool? isSelected;
        private string name;
        private int id;

        /// <summary>
        /// One move of the list, by its code in Player.ValidMoveBits; the name is looked up by that
        /// code and falls back to "Move" and the code.
        /// </summary>
        public PreferredMoveItemViewModel(int id, bool? isSelected)
        {
            Id = id;
            IsSelected = isSelected;
            Name = LanguageText.GetTextOrFallback("/MainWindow/PreferredMoves/Move" + id + "/@Name", "Move " + id);
        }

        public int Id { get => id; set => RaiseAndSetIfChanged(ref id, value); }
        public bool? IsSelected { get => isSelected; set => RaiseAndSetIfChanged(ref isSelected, value); }
        public string Name { get => name; set => RaiseAndSetIfChanged(ref name, value); }
    }

    internal class PreferredMovesViewModel : ViewModel, IItemFilter<Player>
    {
        private IEnumerable<PreferredMoveItemViewModel> preferredMoves;

        public PreferredMovesViewModel()
        {
            ResetFilters();
        }

        public ICommand SelectAllCommand { get; private set; }
        public ICommand ClearAllCommand { get; private set; }

        public IEnumerable<PreferredMoveItemViewModel> PreferredMoves { get => preferredMoves; set => RaiseAndSetIfChanged(ref preferredMoves, value); }

        public IEnumerable<Player> Filter(IEnumerable<Player> items)
        {
            // Each item that is not null adds one Where. The foreach variable is a fresh one on
            // each pass, so every lambda keeps its own move. For example, move A set to true and
            // move B set to false keeps only players who have A and not B.
            foreach (var preferredMove in PreferredMoves.Where(pm => pm.IsSelected != null))
            {
                items = items.Where(p => p.HasPreferredMove(preferredMove.Id) == preferredMove.IsSelected.Value);
            }

            return items;
        }

        public void ResetFilters()
        {
            List<PreferredMoveItemViewModel> playerPreferredMoves = new List<PreferredMoveItemViewModel>();

            foreach (var preferredMoveId in Player.ValidMoveBits)
            {
                playerPreferredMoves.Add(new PreferredMoveItemViewModel(preferredMoveId, null));
            }

            PreferredMoves = playerPreferredMoves;

            SelectAllCommand = new RelayCommand(() => SetAllItemsValue(true));
            // Clearing sets items back to null, not false. It takes those moves out of the filter
            // rather than excluding the players that have them.
            ClearAllCommand = new RelayCommand(() => SetAllItemsValue(null));
        }

        private void SetAllItemsValue(bool? value)
        {
            foreach (var preferredMove in PreferredMoves)
            {
                preferredMove.IsSelected = value;
            }
        }
    }
}
