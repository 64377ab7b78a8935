using Norvatec.Framework.GameObjects;
using Norvatec.Framework.Managers;
using Norvatec.Mvvm.Enums.Search;
using Norvatec.Mvvm.Interfaces;
using Norvatec.Mvvm.ViewModels.Search;
using System.Windows.Input;

namespace Norvatec.Mvvm.ViewModels.Players
{
    partial class MoveToClubViewModel : ViewModel, IGenericView, ISavableView
    {
        /// <summary>
        /// The player being moved; fixed for the life of this view.
        /// </summary>
        readonly Player player;

        string playerName;
        string clubName;
        string destinationClubName;
        Team destinationTeam;

		public MoveToClubViewModel(Player player) : base()
		{
            this.player = player;

            SelectDestinationClubCommand = new RelayCommand(SelectDestinationClub, true);
		}

		#region Commands
        public ICommand SelectDestinationClubCommand { get; private set; }
        #endregion

        public string PlayerName { get => playerName; set => RaiseAndSetIfChanged(ref playerName, value); }
        public string ClubName { get => clubName; set => RaiseAndSetIfChanged(ref clubName, value); }
        public string DestinationClubName { get => destinationClubName; set => RaiseAndSetIfChanged(ref destinationClubName, value); }

        public string SaveViewChanges()
        {
            // Nothing is saved until a club has been picked. The empty string returned then means
            // there is no save message.
            if (destinationTeam != null)
            {
                new PlayerTransfer(player, destinationTeam).ShowNotReadyMessage();

                var backupManager = BackupManager.GetInstance();
                // The change text uses the names as shown on screen, so ClubName and
                // DestinationClubName should be filled before saving.
                backupManager.AddChange($"Move {player.DisplayedName} from {ClubName} to {DestinationClubName}");
                backupManager.CreateBackup(GameSession.GetGame(true).Label, GameSession.GetGame(true).Depth);

                // Reload only after the change and the backup have been recorded.
                LoadView();

                return LanguageText.GetText("/MainWindow/MoveToClub/SaveMessage/@Name");
            }

            return string.Empty;
        }

        private void SelectDestinationClub()
        {
            // The search is limited to first teams in the player's context. It reuses the wage
            // contributions title and message texts.
            var viewModel = new SearchItemsViewModel(player.Context, SearchItemType.ClubFirstTeam)
            {
                Title = LanguageText.GetText("/MainWindow/WageContributions/SearchClub/@Name"),
                Description = LanguageText.GetText("/MainWindow/WageContributions/SearchClubMessage/@Name")
            };

            CacheHolder.Cache.ShowSearchItemsDialog(viewModel, ChangeObject_Completed, null);
        }

        private void ChangeObject_Completed(SearchItemResultViewModel item)
        {
            // A null result leaves the earlier choice as it was. A result that is not a Team
            // clears it, so a later save does nothing.
            if (item != null)
            {
                var selectedTeam = item.Object as Team;
                if (selectedTeam != null)
                {
                    destinationTeam = selectedTeam;
                    // Shows the club's name, not the team's.
                    DestinationClubName = selectedTeam.Club.Name;
                }
                else
                {
                    destinationTeam = null;
                    DestinationClubName = string.Empty;
                }
            }
        }
    }
}
