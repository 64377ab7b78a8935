/*
 * Swaps the contracts of two players. LoadView shows the source player and club, a search dialog
 * picks the destination player, and SaveViewChanges applies a ContractTransfer between the two.
 * The dialog callback stores its pick in destinationPlayer, and each completed LoadView clears it,
 * so a reload drops any pending pick. After a successful swap the change is recorded with the
 * backup manager and a backup is created before the save message is returned; after a failed swap
 * the view is reloaded and an empty string is returned.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.Managers;
using Norvatec.Mvvm.Enums.Search;
using Norvatec.Mvvm.Interfaces;
using Norvatec.Mvvm.ViewModels.Search;
using System;
using System.Windows.Input;

namespace Norvatec.Mvvm.ViewModels.Players
{
    /// <summary>
    /// ViewModel used to swap the clubs of two players.
    /// </summary>
    internal class SwapPlayersViewModel : ViewModel, IGenericView, ISavableView
    {
        #region Fields
        /// <summary>
        /// The source player object.
        /// </summary>
        private readonly Player sourcePlayer;
        /// <summary>
        /// Display strings bound to the view; only destinationPlayer decides whether a swap
        /// happens.
        /// </summary>
        private string sourcePlayerName, sourceClubName, destinationPlayerName, destinationClubName;
        /// <summary>
        /// Stays null until the search callback returns a Player; SaveViewChanges does nothing
        /// while it is null.
        /// </summary>
        private Player destinationPlayer;
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of <c>SwapPlayersViewModel</c> class.
        /// </summary>
        /// <param name="player">A source player object.</param>
        public SwapPlayersViewModel(Player player)
        {
            sourcePlayer = player;

            SelectDestinationPlayerCommand = new RelayCommand(
                SelectDestinationPlayer,
                true
            );
        }
        #endregion

        #region Commands
        /// <summary>
        /// Command used to select a destination player.
        /// </summary>
        public ICommand SelectDestinationPlayerCommand
        {
            get; private set;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets source player name.
        /// </summary>
        public string SourcePlayerName
        {
            get
            {
                return sourcePlayerName;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref sourcePlayerName, value);
            }
        }

        /// <summary>
        /// Gets or sets source club name.
        /// </summary>
        public string SourceClubName
        {
            get
            {
                return sourceClubName;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref sourceClubName, value);
            }
        }

        /// <summary>
        /// Gets or sets destination player name.
        /// </summary>
        public string DestinationPlayerName
        {
            get
            {
                return destinationPlayerName;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref destinationPlayerName, value);
            }
        }

        /// <summary>
        /// Gets or sets destination club name.
        /// </summary>
        public string DestinationClubName
        {
            get
            {
                return destinationClubName;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref destinationClubName, value);
            }
        }
        #endregion

        #region Public Methods
        public void LoadView()
        {
            // Without a contract the method returns before it reads Contract.Club, so the names
            // and any earlier destination pick stay as they were.
            if (!sourcePlayer.HasContract)
                return;

            SourcePlayerName = sourcePlayer.DisplayedName;
            SourceClubName = sourcePlayer.Contract.Club.Name;

            // Clearing the destination here makes each completed load start with no pending swap.
            DestinationPlayerName = string.Empty;
            destinationPlayer = null;
            DestinationClubName = string.Empty;
        }

        public string SaveViewChanges()
        {
            // Without a chosen destination nothing is applied and no message is returned.
            if (destinationPlayer == null)
            {
                return string.Empty;
            }

            var swap = new ContractTransfer(sourcePlayer, destinationPlayer);
            // Apply reports through its boolean result whether the contracts were exchanged; only
            // a true result leads to a backup.
            var swapped = swap.Apply();

            if (swapped)
            {
                var backupInstance = BackupManager.GetInstance();
                var db = GameSession.GetGame(true);

                // The change description, built from both players' displayed names, is added
                // before CreateBackup is called, and the backup gets the label and depth of the
                // current game.
                backupInstance.AddChange(
                    $"Swap {sourcePlayer.DisplayedName} with {destinationPlayer.DisplayedName}"
                );

                backupInstance.CreateBackup(db.Label, db.Depth);

                return LanguageText.GetText("/MainWindow/Swap/SaveMessage/@Name");
            }

            // After a failed swap the view reloads; when the source player has a contract this
            // clears the destination, so another player has to be picked.
            LoadView();
            return string.Empty;
        }
        #endregion

        #region Private Methods
        private void SelectDestinationPlayer()
        {
            // The search uses the source player's database context, which is null when the source
            // player is null.
            var runDatabase = sourcePlayer?.Context;
            var searchItems = new SearchItemsViewModel(
                runDatabase,
                SearchItemType.Players
            )
            {
                Title = LanguageText.GetText("/MainWindow/Swap/SearchPlayer/@Name"),
                Description = LanguageText.GetText("/MainWindow/Swap/TypeNameOfPlayer/@Name")
            };

            CacheHolder.Cache.ShowSearchItemsDialog(
                searchItems,
                ChangeObject_Completed,
                null
            );
        }

        private void ChangeObject_Completed(SearchItemResultViewModel item)
        {
            if (item == null)
                return;

            // A result that is not a Player clears the selection, unlike a null result, which
            // keeps the previous pick.
            var player = item.Object as Player;

            if (player != null)
            {
                destinationPlayer = player;
                DestinationPlayerName = player.DisplayedName;

                // A destination without a contract gets an empty club name, so Contract is never
                // read for it.
                if (player.HasContract)
                {
                    DestinationClubName = player.Contract.Club.Name;
                }
                else
                {
                    DestinationClubName = string.Empty;
                }
            }
            else
            {
                destinationPlayer = null;
                DestinationPlayerName = string.Empty;
                DestinationClubName = string.Empty;
            }
        }
        #endregion
    }
}
