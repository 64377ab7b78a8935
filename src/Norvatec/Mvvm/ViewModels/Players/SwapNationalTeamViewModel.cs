/*
 * Lets the user swap national-team places between a fixed player and a second player picked
 * through a search dialog. The constructor stores the first player, LoadView fills the first
 * player's labels and clears the pick, and each pick made through ChangePlayerCommand goes through
 * the NewPlayer setter, which refreshes the derived names and reruns CheckValidation.
 * CheckValidation writes Notes and ValidationStatus. SaveViewChanges exchanges the two
 * NationalTeam references and updates the teams' rosters only when a second player is set and the
 * status is not Invalid.
 */
using System;
using System.Text;
using System.Windows.Input;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Enums.Search;
using Norvatec.Mvvm.Interfaces;
using Norvatec.Mvvm.ViewModels.Search;

namespace Norvatec.Mvvm.ViewModels.Players
{
    partial class SwapNationalTeamViewModel : ViewModel, IGenericView, ISavableView
    {
        #region Fields

        /// <summary>
        /// Set once by the constructor and may be null; then LoadView does nothing and
        /// CheckValidation reports a missing second player.
        /// </summary>
        private readonly Player player;
        /// <summary>
        /// Assigned in this class only through the NewPlayer setter, which keeps the notifications
        /// and validation in step with it.
        /// </summary>
        private Player newPlayer;
        private String playerName;
        private String nationalTeamName;
        private String notes;
        /// <summary>
        /// Written by CheckValidation and read by SaveViewChanges to decide whether the swap may
        /// run.
        /// </summary>
        private SwapValidationStatus validationStatus;

        #endregion

        #region "Constructor"

        public SwapNationalTeamViewModel(Player player) : base()
        {
            this.player = player;

            ChangePlayerCommand = new RelayCommand2(ChangePlayer, true);
        }

        #endregion

        #region "Properties"

        public ICommand ChangePlayerCommand { get; private set; }
        public String PlayerName { get { return this.playerName; } set { this.RaiseAndSetIfChanged(ref this.playerName, value, "PlayerName"); } }
        public String NationalTeamName { get { return this.nationalTeamName; } set { this.RaiseAndSetIfChanged(ref this.nationalTeamName, value, "NationalTeamName"); } }
        public String NewPlayerName { get { return this.NewPlayer != null ? this.NewPlayer.DisplayedName : null; } }
        /// <summary>
        /// Gives "None" when no player is picked or the picked player has no national team, whereas
        /// LoadView sets NationalTeamName to an empty string in the matching case.
        /// </summary>
        public String NewPlayerCurrentNationalTeamName { get { return (this.newPlayer?.NationalTeam != null ?  this.newPlayer.NationalTeam.ToString() : "None"); } }
        public String Notes { get { return this.notes; } set { this.RaiseAndSetIfChanged(ref this.notes, value, "Notes"); } }
        public SwapValidationStatus ValidationStatus { get { return this.validationStatus; } set { this.RaiseAndSetIfChanged(ref this.validationStatus, value, "ValidationStatus"); } } 

        private Player NewPlayer
        {
            get { return this.newPlayer; }
            set
            {
                // The names shown for the picked player derive from this field, and the swap is
                // checked again for every pick.
                this.newPlayer = value;
                this.RaisePropertyChanged(nameof(NewPlayerName));
                this.RaisePropertyChanged(nameof(NewPlayerCurrentNationalTeamName));
                this.CheckValidation();
            }
        }

        #endregion

        #region "Methods"

        public void LoadView()
        {
            if (this.player == null)
                return;

            this.PlayerName = player.DisplayedName;
            this.NationalTeamName = player.NationalTeam == null ? String.Empty : player.NationalTeam.ToString();

            // Assigning null through the setter runs CheckValidation, which sets the status to
            // Invalid with the missing-player note, so a reloaded view cannot save until a new
            // pick is made.
            this.NewPlayer = null;
        }

        public String SaveViewChanges()
        {
            if (this.newPlayer != null && this.ValidationStatus != SwapValidationStatus.Invalid)
            {
                // Both team references are read before either player is reassigned, so neither
                // assignment sees the other's result. For example, with A on team X and B on team
                // Y, A ends on Y and B on X. Then X and Y each get ReplacePlayer with their former
                // member as the first argument and the incoming player as the second.
                Team playerTeam = this.player.NationalTeam;
                Team otherPlayerTeam = this.NewPlayer.NationalTeam;

                this.player.NationalTeam = otherPlayerTeam;
                this.NewPlayer.NationalTeam = playerTeam;

                if (playerTeam != null)
                    playerTeam.ReplacePlayer(this.player, this.NewPlayer);

                if (otherPlayerTeam != null)
                    otherPlayerTeam.ReplacePlayer(this.NewPlayer, this.player);
            }

            // This message is returned whether or not the swap above ran; the localized text is
            // used when present, with the English fallback otherwise.
            return LanguageText.GetTextOrFallback("/MainWindow/NationSwap/SaveMessage/@Name", "Swap completed");
        }

        private void ChangePlayer(Object obj)
        {
            // The first player's Context is passed to the search, or null when there is no first
            // player; the dialog hands its result to ChangePlayer_Completed.
            SearchItemsViewModel searchItem = new SearchItemsViewModel(this.player?.Context, SearchItemType.Players);
            searchItem.Title = LanguageText.GetText("/MainWindow/Swap/SearchPlayer/@Name");
            searchItem.Description = LanguageText.GetText("/MainWindow/Swap/TypeNameOfPlayer/@Name");
            CacheHolder.DialogService.ShowSearchItemsDialog(searchItem, ChangePlayer_Completed, null);
        }

        private void ChangePlayer_Completed(SearchItemResultViewModel item)
        {
            // A null result, or one whose Object is not a Player, leaves the previous pick and its
            // validation unchanged.
            if (item != null)
            {
                Player newPlayer = item.Object as Player;

                if (newPlayer != null)
                    this.NewPlayer = newPlayer;
            }
        }

        private void CheckValidation()
        {
            StringBuilder builder = new StringBuilder();
            String message;

            // Nothing below can run without both players, so the check stops here with a single
            // note.
            if (this.player == null || this.newPlayer== null)
            {
                this.Notes = LanguageText.GetTextOrFallback("/MainWindow/Swap/Messages/MissingSecondPlayer/@Name", "You need to select a second player to make the swap");
                this.ValidationStatus = SwapValidationStatus.Invalid;
                return;
            }

            // The four branches cover every combination of the two teams being set or missing. The
            // three branches with at least one team only warn: the status becomes WarningComplete
            // when both players share a nation ID, and Warning otherwise. Each template's
            // placeholders are filled with displayed names and team strings.
            if (this.player.NationalTeam != null && this.NewPlayer.NationalTeam != null)
            {
                message = LanguageText.GetTextOrFallback("/MainWindow/Swap/Messages/PlayerWillSwapNationalTeams/@Name", $"'##CURRENT_PLAYER##' will be moved to '##OTHER_NATIONALTEAM##' national team, and '##OTHER_PLAYER##' will be moved to '##CURRENT_NATIONALTEAM##'");
                message = message.Replace("##CURRENT_PLAYER##", this.player.DisplayedName);
                message = message.Replace("##CURRENT_NATIONALTEAM##", this.player.NationalTeam.ToString());
                message = message.Replace("##OTHER_PLAYER##", this.NewPlayer.DisplayedName);
                message = message.Replace("##OTHER_NATIONALTEAM##", this.NewPlayer.NationalTeam.ToString());
                builder.AppendLine(message);
                this.ValidationStatus = this.AreFromSameNation(this.player, this.newPlayer) ? SwapValidationStatus.WarningComplete : SwapValidationStatus.Warning;
            }
            else if(this.player.NationalTeam != null && this.NewPlayer.NationalTeam == null)
            {
                message = LanguageText.GetTextOrFallback("/MainWindow/Swap/Messages/PlayerWontBeOnNationalTeam/@Name", $"'##CURRENT_PLAYER##' won't be in any national team and '##OTHER_PLAYER##' will be moved to '##OTHER_NATIONALTEAM##'");
                message = message.Replace("##CURRENT_PLAYER##", this.player.DisplayedName);
                message = message.Replace("##OTHER_PLAYER##", this.NewPlayer.DisplayedName);
                message = message.Replace("##OTHER_NATIONALTEAM##", player.NationalTeam.ToString());
                builder.AppendLine(message);
                this.ValidationStatus = this.AreFromSameNation(this.player, this.newPlayer) ? SwapValidationStatus.WarningComplete : SwapValidationStatus.Warning;
            }
            else if (this.player.NationalTeam == null && this.NewPlayer.NationalTeam != null)
            {
                message = LanguageText.GetTextOrFallback("/MainWindow/Swap/Messages/OtherPlayerWontBeOnNationalTeam/@Name", $"'##CURRENT_PLAYER##' will be moved to '##OTHER_NATIONALTEAM##' national team, and '##OTHER_PLAYER##' won't be in any national team");
                message = message.Replace("##CURRENT_PLAYER##", this.player.DisplayedName);
                message = message.Replace("##OTHER_PLAYER##", this.NewPlayer.DisplayedName);
                message = message.Replace("##OTHER_NATIONALTEAM##", this.NewPlayer.NationalTeam.ToString());
                builder.AppendLine(message);
                this.ValidationStatus = this.AreFromSameNation(this.player, this.newPlayer) ? SwapValidationStatus.WarningComplete : SwapValidationStatus.Warning;
            }
            else if (this.player.NationalTeam == null && this.NewPlayer.NationalTeam == null)
            {
                // With neither team set there is nothing to exchange, so the pick is rejected.
                builder.AppendLine(LanguageText.GetTextOrFallback("/MainWindow/Swap/Messages/PlayersNotInNationalTeam/@Name", "None of the selected players is in a national team, so there is nothing here to swap!"));
                this.ValidationStatus = SwapValidationStatus.Invalid;
            }

            // If both players are on the same national team, don't allow a swap.
            if (this.player.NationalTeam != null && (this.NewPlayer.NationalTeam == this.player.NationalTeam))
            {
                // Clearing drops the warning written above, so the same-team message is the only
                // note. Two players who both lack a team never reach here, because the condition
                // requires a team.
                builder.Clear();
                builder.AppendLine(LanguageText.GetTextOrFallback("/MainWindow/Swap/Messages/BothPlayersSameNationalTeam/@Name", "Both players are on the same national team"));
                this.ValidationStatus = SwapValidationStatus.Invalid;
            }

            this.Notes = builder.ToString();
        }

        private Boolean AreFromSameNation(Player playerA, Player playerB)
        {
            if (playerA == null && playerB != null)
                return false;

            if (playerA != null && playerB == null)
                return false;

            // Compares nation IDs; a null player on exactly one side gives false.
            return (playerA.Nation.ID == playerB.Nation.ID);
        }

        #endregion
    }
}
