/*
 * Builds the tabbed page for one player by creating a child view model for each section from the
 * same Player, all inside the constructor. Information, relations, positions, club move, injuries,
 * unavailability, preferred moves and languages are always created. Contract details, player
 * swapping, national team swapping, retirement and future transfer are created only when the
 * player's data calls for them. Each child sits behind a property that raises change notification,
 * and the Show flags at the end turn "child exists" into section visibility for the view.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.FutureTransfers;
using Norvatec.Mvvm.ViewModels.Persons;
using Norvatec.Mvvm.ViewModels.Relations;

namespace Norvatec.Mvvm.ViewModels.Players
{
    /// <summary>
    /// One backing field per section; a field left null means the matching section is hidden.
    /// </summary>
    class PlayerPageViewModel : TabbedViewModel
    {
        InformationViewModel informationViewModel;
        ContractsDetailsViewModel contractsDetails;
        RelationsViewModel relationsViewModel;
        PositionsViewModel positionsViewModel;
        SwapPlayersViewModel swapPlayersViewModel;
        MoveToClubViewModel moveToClubViewModel;
        PlayerInjuriesViewModel playerInjuriesViewModel;
        PlayerUnavailabilityViewModel playerUnavailabilityViewModel;
        PreferredMovesViewModel preferredMovesViewModel;
        SpokenLanguagesViewModel spokenLanguagesViewModel;
        SwapNationalTeamViewModel swapNationalTeamViewModel;
        RetirementViewModel retirementViewModel;
        FutureTransferViewModel futureTransferViewModel;

        /// <summary>
        /// Every child receives the same Player instance, and target-typed new picks the child type
        /// from each property's declared type.
        /// </summary>
        public PlayerPageViewModel(Player player)
        {
            Information = new(player);
            Relations = new(player);
            Positions = new(player);
            MoveToClub = new(player);
            PlayerInjuries = new(player);
            PlayerUnavailability = new(player);
            PreferredMoves = new(player);
            SpokenLanguages = new(player);

            // Contract details and player swapping share one condition, so both exist or both stay
            // null, and ShowContracts and ShowSwapPlayers always agree.
            if (player != null && player.HasContract)
            {
                ContractsDetails = new(player);
                SwapPlayers = new(player);
            }

            // A player with no national team gets no SwapNationalTeam child, so
            // ShowSwapNationalTeam is false.
            if (player != null && player.NationalTeam != null)
                SwapNationalTeam = new(player);

            // Retirement receives only the retire date, not the whole player.
            if (player.RetireDate != null)
                Retirement = new(player.RetireDate);

            var transfer = player.Transfer;

            // The transfer's details and date are passed separately, and only when IsValid returns
            // true; otherwise FutureTransfer stays null and ShowFutureTransfer is false.
            if (transfer.IsValid())
                FutureTransfer = new(transfer.Details, transfer.Date);
        }

        public InformationViewModel Information
        {
            get => informationViewModel;
            // RaiseAndSetIfChanged stores the value and raises PropertyChanged only when the new
            // value differs from the stored one.
            set => this.RaiseAndSetIfChanged(ref informationViewModel, value);
        }

        public ContractsDetailsViewModel ContractsDetails
        {
            get => contractsDetails;
            set => this.RaiseAndSetIfChanged(ref contractsDetails, value);
        }

        public RelationsViewModel Relations
        {
            get => relationsViewModel;
            set => this.RaiseAndSetIfChanged(ref relationsViewModel, value);
        }

        public PositionsViewModel Positions
        {
            get => positionsViewModel;
            set => this.RaiseAndSetIfChanged(ref positionsViewModel, value);
        }

        public SwapPlayersViewModel SwapPlayers
        {
            get => swapPlayersViewModel;
            set => this.RaiseAndSetIfChanged(ref swapPlayersViewModel, value);
        }

        public MoveToClubViewModel MoveToClub
        {
            get => moveToClubViewModel;
            set => this.RaiseAndSetIfChanged(ref moveToClubViewModel, value);
        }

        public PlayerInjuriesViewModel PlayerInjuries
        {
            get => playerInjuriesViewModel;
            set => this.RaiseAndSetIfChanged(ref playerInjuriesViewModel, value);
        }

        public PlayerUnavailabilityViewModel PlayerUnavailability
        {
            get => playerUnavailabilityViewModel;
            set => this.RaiseAndSetIfChanged(ref playerUnavailabilityViewModel, value);
        }

        public PreferredMovesViewModel PreferredMoves
        {
            get => preferredMovesViewModel;
            set => this.RaiseAndSetIfChanged(ref preferredMovesViewModel, value);
        }

        public SpokenLanguagesViewModel SpokenLanguages
        {
            get => spokenLanguagesViewModel;
            set => this.RaiseAndSetIfChanged(ref spokenLanguagesViewModel, value);
        }

        public SwapNationalTeamViewModel SwapNationalTeam
        {
            get => swapNationalTeamViewModel;
            set => this.RaiseAndSetIfChanged(ref swapNationalTeamViewModel, value);
        }

        public RetirementViewModel Retirement
        {
            get => retirementViewModel;
            set => this.RaiseAndSetIfChanged(ref retirementViewModel, value);
        }

        public FutureTransferViewModel FutureTransfer
        {
            get => futureTransferViewModel;
            set => this.RaiseAndSetIfChanged(ref futureTransferViewModel, value);
        }

        /// <summary>
        /// These flags are recomputed on each read and raise no notification of their own, so a
        /// bound flag is not told when its child property is replaced later.
        /// </summary>
        public bool ShowContracts => ContractsDetails is not null;

        public bool ShowSwapPlayers => SwapPlayers is not null;

        public bool ShowSwapNationalTeam => SwapNationalTeam is not null;

        public bool ShowRetirement => Retirement is not null;

        public bool ShowFutureTransfer => FutureTransfer is not null;
    }
}
