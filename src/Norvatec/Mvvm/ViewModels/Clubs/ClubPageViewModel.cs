/*
 * Builds the child view models behind each section of a club page from one Club and exposes them
 * as notifying properties. Most children are always created in the constructor. Match preparation,
 * ownership, finances and stadium moves are created only when the club has the data they need, and
 * otherwise stay null. The Show and Has flags are derived from those nulls, so a view can hide any
 * section whose view model is absent.
 */
namespace Norvatec.Mvvm.ViewModels.Clubs
{
    using System.Linq;
    using Framework.GameObjects;
    using Relations;
    using Teams;
    using Teams.Kits;
    using PlayerClauses;

    internal class ClubPageViewModel : TabbedViewModel
    {
        private InformationViewModel informationViewModel;

        private RelationsViewModel relationsViewModel;

        private FinancesViewModel financesViewModel;

        private TeamsPlayersViewModel teamsPlayersViewModel;

        private StaffMembersViewModel staffMembersViewModel;

        private MatchPreparationListViewModel matchPreparationListViewModel;

        private KitsAndColoursViewModel kitsAndColoursViewModel;

        private SupportersProfileViewModel supportersProfileViewModel;

        private AffiliationsViewModel affiliationsViewModel;

        private PossibleSigningsViewModel possibleSigningsViewModel;

        private TransferProposalsViewModel transferProposalsViewModel;

        private TacticalAttributesViewModel tacticalAttributesViewModel;

        private PlayersClausesViewModel playersClausesViewModel;

        private OwnershipViewModel ownershipViewModel;

        private StadiumMovesViewModel stadiumMovesViewModel;

        /// <summary>
        /// Each unconditional child receives the club itself, except TeamsPlayers, which receives
        /// only the team list, and SupportersProfile, which receives only the supporters profile.
        /// </summary>
        public ClubPageViewModel(Club club)
        {
            Information = new InformationViewModel(club);
            Relations = new RelationsViewModel(club);
            TeamsPlayers = new TeamsPlayersViewModel(club.Teams);
            StaffMembers = new StaffMembersViewModel(club);
            // Match preparation is built from the full team list, but only when
            // CanShowMatchPreparation finds players in the first team.
            MatchPreparationList = CanShowMatchPreparation(club) ? new MatchPreparationListViewModel(club.Teams) : null;
            KitsAndColours = new KitsAndColoursViewModel(club);
            SupportersProfile = new SupportersProfileViewModel(club?.SupportersProfile);
            AffiliationsView = new AffiliationsViewModel(club);
            PossibleSignings = new PossibleSigningsViewModel(club, club?.Context);
            TransferProposals = new TransferProposalsViewModel(club);
            TacticalAttributes = new TacticalAttributesViewModel(club);
            PlayersClauses = new PlayersClausesViewModel(club);

            // A missing ownership record leaves Ownership null, which makes HasOwnership false.
            Ownership ownership = club?.Ownership;
            Ownership = ownership != null ? new OwnershipViewModel(ownership) : null;

            // The type name is qualified because inside this class the simple name Finances refers
            // to the FinancesViewModel property. Finances are shown only when they are non-null
            // and IsValid() returns true; otherwise the property keeps its default null.
            Framework.GameObjects.Finances finances = club.Finances;
            if (finances != null && finances.IsValid())
            {
                Finances = new FinancesViewModel(finances);
            }

            // Stadium moves are kept on the club's context rather than on the club, so the
            // context's list is scanned for any move whose club has the same Address as this one.
            // The match is by address, not by object reference.
            if (club.Context.StadiumMoves.Any(x => x.Club?.Address == club.Address))
            {
                StadiumMoves = new StadiumMovesViewModel(club);
            }
        }

        public InformationViewModel Information
        {
            get => informationViewModel;
            set => this.RaiseAndSetIfChanged(ref informationViewModel, value, nameof(Information));
        }

        public RelationsViewModel Relations
        {
            get => relationsViewModel;
            set => this.RaiseAndSetIfChanged(ref relationsViewModel, value, nameof(Relations));
        }

        public FinancesViewModel Finances
        {
            get => financesViewModel;
            set
            {
                this.RaiseAndSetIfChanged(ref financesViewModel, value, nameof(Finances));
                // ShowFinances is computed from Finances, so its change has to be raised here by
                // hand, or bindings to it would keep showing the old value.
                RaisePropertyChanged(nameof(ShowFinances));
            }
        }

        public bool ShowFinances => Finances != null;

        public bool ShowMatchPreparation => MatchPreparationList != null;

        public TeamsPlayersViewModel TeamsPlayers
        {
            get => teamsPlayersViewModel;
            set => this.RaiseAndSetIfChanged(ref teamsPlayersViewModel, value, nameof(TeamsPlayers));
        }

        public StaffMembersViewModel StaffMembers
        {
            get => staffMembersViewModel;
            set => this.RaiseAndSetIfChanged(ref staffMembersViewModel, value, nameof(StaffMembers));
        }

        public MatchPreparationListViewModel MatchPreparationList
        {
            get => matchPreparationListViewModel;
            set
            {
                this.RaiseAndSetIfChanged(ref matchPreparationListViewModel, value, nameof(MatchPreparationList));
                // For the same reason as Finances, ShowMatchPreparation depends on this property
                // and has no setter of its own, so its change is raised here.
                RaisePropertyChanged(nameof(ShowMatchPreparation));
            }
        }

        public KitsAndColoursViewModel KitsAndColours
        {
            get => kitsAndColoursViewModel;
            set => this.RaiseAndSetIfChanged(ref kitsAndColoursViewModel, value, nameof(KitsAndColours));
        }

        public SupportersProfileViewModel SupportersProfile
        {
            get => supportersProfileViewModel;
            set => this.RaiseAndSetIfChanged(ref supportersProfileViewModel, value, nameof(SupportersProfile));
        }

        public AffiliationsViewModel AffiliationsView
        {
            get => affiliationsViewModel;
            set => this.RaiseAndSetIfChanged(ref affiliationsViewModel, value, nameof(AffiliationsView));
        }

        public PossibleSigningsViewModel PossibleSignings
        {
            get => possibleSigningsViewModel;
            set => this.RaiseAndSetIfChanged(ref possibleSigningsViewModel, value, nameof(PossibleSignings));
        }

        public TransferProposalsViewModel TransferProposals
        {
            get => transferProposalsViewModel;
            set => this.RaiseAndSetIfChanged(ref transferProposalsViewModel, value, nameof(TransferProposals));
        }

        public TacticalAttributesViewModel TacticalAttributes
        {
            get => tacticalAttributesViewModel;
            set => this.RaiseAndSetIfChanged(ref tacticalAttributesViewModel, value, nameof(TacticalAttributes));
        }

        public PlayersClausesViewModel PlayersClauses
        {
            get => playersClausesViewModel;
            set => this.RaiseAndSetIfChanged(ref playersClausesViewModel, value, nameof(PlayersClauses));
        }

        public OwnershipViewModel Ownership
        {
            get => ownershipViewModel;
            set => this.RaiseAndSetIfChanged(ref ownershipViewModel, value, nameof(Ownership));
        }

        public StadiumMovesViewModel StadiumMoves
        {
            get => stadiumMovesViewModel;
            set => this.RaiseAndSetIfChanged(ref stadiumMovesViewModel, value, nameof(StadiumMoves));
        }

        /// <summary>
        /// HasOwnership and HasStadiumMoves are evaluated from the current properties each time
        /// they are read.
        /// </summary>
        public bool HasOwnership => Ownership != null;

        public bool HasStadiumMoves => StadiumMoves != null;

        /// <summary>
        /// Returns false for a null club, a null team list or an empty one. Otherwise only the
        /// first team in the list decides. For example, two teams where the first has 0 players and
        /// the second has 11 give false, so match preparation is not built.
        /// </summary>
        private static bool CanShowMatchPreparation(Club club)
        {
            var teams = club?.Teams;
            if (club == null || teams == null || teams.Count == 0)
            {
                return false;
            }

            return teams.FirstOrDefault().Players.Count != 0;
        }
    }
}
