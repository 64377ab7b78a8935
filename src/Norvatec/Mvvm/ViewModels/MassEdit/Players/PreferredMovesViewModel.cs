/*
 * Builds a tri-state checklist of preferred moves, one entry per Player.ValidMoveBits value, and
 * uses it as a mass-edit step in a player filter chain. Apply writes each entry that holds true or
 * false onto every player and skips unset entries. The select-all and clear-all commands set every
 * entry to true or back to unset.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.AdvancedSearch.Players;

namespace Norvatec.Mvvm.ViewModels.MassEdit.Players
{
    internal class PreferredMovesViewModel : ViewModel, IItemFilterChain<Player>
    {
        private IEnumerable<PreferredMoveItemViewModel> preferredMoves;

        public PreferredMovesViewModel()
        {
            ResetFilters();
        }

        public ICommand SelectAllCommand { get; private set; }
        public ICommand ClearAllCommand { get; private set; }

        public IEnumerable<PreferredMoveItemViewModel> PreferredMoves
        {
            get { return preferredMoves; }
            set { this.RaiseAndSetIfChanged(ref preferredMoves, value, "PreferredMoves"); }
        }

        public IEnumerable<Player> Apply(IEnumerable<Player> items)
        {
            // Null means leave this move unchanged, so only entries holding a value are written.
            foreach (var preferredMove in PreferredMoves.Where(p => p.IsSelected.HasValue))
            {
                if (!preferredMove.IsSelected.HasValue)
                {
                    continue;
                }

                // The items sequence is enumerated once for each set entry.
                foreach (var item in items)
                {
                    item.SetPreferredMove(preferredMove.Id, preferredMove.IsSelected.Value);
                }
            }

            // Nothing is removed; the same players are returned with their moves changed.
            return items;
        }

        public void ResetFilters()
        {
            var preferredMoves = new List<PreferredMoveItemViewModel>();
            foreach (var preferredMove in Player.ValidMoveBits)
            {
                // Each entry starts unset (null).
                preferredMoves.Add(new PreferredMoveItemViewModel(preferredMove, null));
            }

            PreferredMoves = preferredMoves;
            
            SelectAllCommand = new RelayCommand(() => { SetAllItemsValue(true); }, true);
            ClearAllCommand = new RelayCommand(() => { SetAllItemsValue(null); }, true);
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
