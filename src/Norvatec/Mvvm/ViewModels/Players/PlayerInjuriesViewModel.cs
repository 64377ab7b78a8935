using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Interfaces;

namespace Norvatec.Mvvm.ViewModels.Players
{
    internal partial class PlayerInjuriesViewModel : ViewModel, IGenericView, ISavableView
    {
        private readonly Player player;

        /// <summary>
        /// Gets the command to increase the tactic attributes.
        /// </summary>
        public ICommand IncreaseAttributesCommand { get; protected set; }

        /// <summary>
        /// Gets the command to decrease the tactic attributes.
        /// </summary>
        public ICommand DecreaseAttributesCommand { get; protected set; }

        /// <summary>
        /// Gets or sets the items.
        /// </summary>
        public ObservableCollection<PlayerInjuryItemViewModel> Items
        {
            get => items;
            set => this.RaiseAndSetIfChanged(ref items, value, "Items");
        }

        /// <summary>
        /// Gets or sets the selected items.
        /// </summary>
        public ObservableCollection<PlayerInjuryItemViewModel> SelectedItems
        {
            get => selectedItems;
            set => this.RaiseAndSetIfChanged(ref selectedItems, value, "SelectedItems");
        }

        /// <summary>
        /// Saves the changes.
        /// </summary>
        /// <returns>System.String.</returns>
        public string SaveViewChanges()
        {
            // Every item is written back on save, whether or not it was edited.
            foreach (var item in Items)
            {
                item.SaveChanges();
            }

            return "";
        }

        /// <summary>
        /// Show a dialog to add a new injury.
        /// </summary>
        private void AddNewInjury()
        {
            PlayerInjuryItemViewModel newItem;

            var injuries = player.PlayerStatus?.Injuries;

            // The player's own first injury is used as the template for the copy.
            PlayerInjury templatePlayerInjury = injuries?.FirstOrDefault();

            // Without one, the first injury of any player in the context that has injuries is used
            // instead. If none exists, the template stays null and is still passed on.
            if (templatePlayerInjury == null)
            {
                templatePlayerInjury = player.Context.Players.FirstOrDefault(p => p.PlayerStatus.Injuries.Count > 0)?.PlayerStatus.Injuries.FirstOrDefault();
            }

            var pi = player.AddInjury(templatePlayerInjury);

            // When no injury was created, the list is left unchanged.
            if (pi == null)
            {
                return;
            }

            // The copy gets the context's current timestamp as its start date.
            pi.StartDate = player.Context.Timestamp;
            newItem      = new PlayerInjuryItemViewModel(pi);

            // Only items in this list are written back by SaveViewChanges.
            Items.Add(newItem);
        }
    }
}
