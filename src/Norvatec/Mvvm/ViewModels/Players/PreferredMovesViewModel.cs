/*
 * Presents a player's preferred moves as a list of selectable items, one per code in
 * Player.ValidMoveBits. LoadView builds the list from player.HasPreferredMove. The select-all and
 * clear-all commands flip IsSelected on every item. SaveViewChanges writes each item's selection
 * back through player.SetPreferredMove. LoadView has to run first, because the commands and
 * SaveViewChanges enumerate PreferredMoves, which is null until then.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Interfaces;
using Norvatec.Mvvm.Localization;

namespace Norvatec.Mvvm.ViewModels.Players
{
    internal partial class PreferredMoveItemViewModel : ViewModel
    {
        private bool isSelected;
        private string name;
        private int id;

        /// <summary>
        /// SaveViewChanges passes Id to player.SetPreferredMove as the move code.
        /// </summary>
        public int Id
        {
            get => id;
            set => RaiseAndSetIfChanged(ref id, value);
        }

        public bool IsSelected
        {
            get => isSelected;
            set => RaiseAndSetIfChanged(ref isSelected, value);
        }

        public string Name
        {
            get => name;
            set => RaiseAndSetIfChanged(ref name, value);
        }
    }

    internal class PreferredMovesViewModel : ViewModel, IGenericView, ISavableView
    {
        private readonly Player player;
        private IEnumerable<PreferredMoveItemViewModel> preferredMoves;

        public PreferredMovesViewModel(Player player)
        {
            this.player = player;

            SelectAllCommand = new RelayCommand(() => SetAllItemsValue(true));
            ClearAllCommand = new RelayCommand(() => SetAllItemsValue(false));
        }

        public ICommand SelectAllCommand { get; private set; }
        public ICommand ClearAllCommand { get; private set; }

        public IEnumerable<PreferredMoveItemViewModel> PreferredMoves
        {
            get => preferredMoves;
            set => RaiseAndSetIfChanged(ref preferredMoves, value);
        }

        public void LoadView()
        {
            var moves = new List<PreferredMoveItemViewModel>();
            foreach (var preferredMoveCode in Player.ValidMoveBits)
            {
                moves.Add(new PreferredMoveItemViewModel(preferredMoveCode, player.HasPreferredMove(preferredMoveCode)));
            }

            // The whole list is assigned at once, so PreferredMoves changes a single time per load
            // rather than once per item.
            PreferredMoves = moves;
        }

        public string SaveViewChanges()
        {
            foreach (var preferredMove in PreferredMoves)
            {
                player.SetPreferredMove(preferredMove.Id, preferredMove.IsSelected);
            }

            // Unlike the position and unavailability views, this returns the text stored under the
            // PreferedMoves/SaveMessage key of Translator.Instance.
            return Translator.Instance["PreferedMoves/SaveMessage"];
        }

        private void SetAllItemsValue(bool value)
        {
            foreach (var preferredMove in PreferredMoves)
            {
                // Only the items change and the PreferredMoves reference stays the same, so each
                // item's own IsSelected setter is what updates the view.
                preferredMove.IsSelected = value;
            }
        }
    }
}
