/*
 * Presents one club's information page (identity, facilities, attendance, board status and
 * favourites membership) as change-notifying properties for binding. The constructor keeps the
 * club and builds board-advised-staff panels for its first three teams. It shows the panel area
 * when any of those panels is visible. Each setter goes through the ViewModel helper
 * RaiseAndSetIfChanged, passing its own name via nameof. The favourites command adds the club to
 * FavoritesManager or removes it, depending on IsInFavourites.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.Managers;
using Norvatec.Mvvm.ViewModels.Teams;

namespace Norvatec.Mvvm.ViewModels.Clubs
{
    partial class InformationViewModel : ViewModel, Interfaces.IGenericView, Interfaces.ISavableView
    {
        private string clubName;
        private string nationName;
        private int averageAttendence;
        private int minAttendence;
        private int maxAttendence;
        private int id;
        private int yearFounded;
        private short chairmanStatus;
        private byte corporateFacilities;
        private byte trainingFacilities;
        private byte youthFacilities;
        private byte juniorCoaching;
        private byte youthRecruitment;
        private byte morale;
        /// <summary>
        /// The club passed to the constructor; its Teams and FirstTeamManager feed the
        /// board-advised panels, and being readonly it cannot be replaced afterwards.
        /// </summary>
        private readonly Club club;
        private IEnumerable<ClubStatus> availableClubStatus;
        private ClubStatus clubStatus;
        private bool isInFavourites;
        private bool showBoardAdvisedStaff;
        private TeamsOverviewViewModel teamsOverviewViewModel;
        private BoardStaffAdvisedForFirstTeamViewModel firstTeamBoardStaffAdvised;
        private BoardStaffAdvisedForTeamViewModel secondTeamBoardStaffAdvised;
        private BoardStaffAdvisedForTeamViewModel thirdTeamBoardStaffAdvised;

        public InformationViewModel(Club club)
        {
            this.club = club;
            var teams = club.Teams;
            // The as cast yields null when the first-team manager is not a Gamer, so the panels
            // below may receive a null gamer.
            var gamer = club.FirstTeamManager as Gamer;
            // Each slot is guarded by both a null check and the count, so a club with two teams
            // gets its first and second teams from indexes 0 and 1 and a null third team rather
            // than an out-of-range exception.
            var firstTeam = teams != null && teams.Count > 0 ? teams[0] : null;
            var secondTeam = teams != null && teams.Count > 1 ? teams[1] : null;
            var thirdTeam = teams != null && teams.Count > 2 ? teams[2] : null;
            // Binds the toggle to ToggleFavourites, which reads IsInFavourites at the moment the
            // command runs.
            ToggleFavouritesCommand = new RelayCommand(ToggleFavourites, true);
            // Lists every ClubStatus value; Enum.GetValues returns them sorted by underlying
            // value, which fixes the order offered to the view.
            AvailableClubStatus = Enum.GetValues(typeof(ClubStatus)).Cast<ClubStatus>();
            TeamsOverview = new TeamsOverviewViewModel();
            // The first team gets its own panel type, while teams two and three share one type and
            // receive their team number, 2 or 3, as the third argument.
            FirstTeamBoardStaffAdvised = new BoardStaffAdvisedForFirstTeamViewModel(gamer, firstTeam);
            SecondTeamBoardStaffAdvised = new BoardStaffAdvisedForTeamViewModel(gamer, secondTeam, 2);
            ThirdTeamBoardStaffAdvised = new BoardStaffAdvisedForTeamViewModel(gamer, thirdTeam, 3);
            // Must run after the three panels are created, since it reads their IsVisible. The
            // area shows if at least one panel is visible: hidden first and second panels with a
            // visible third still give true.
            ShowBoardAdvisedStaff = firstTeamBoardStaffAdvised.IsVisible || SecondTeamBoardStaffAdvised.IsVisible || ThirdTeamBoardStaffAdvised.IsVisible;
        }

        public System.Windows.Input.ICommand ToggleFavouritesCommand { get; protected set; }

        public bool ShowBoardAdvisedStaff
        {
            get { return showBoardAdvisedStaff; }
            set { RaiseAndSetIfChanged(ref showBoardAdvisedStaff, value, nameof(ShowBoardAdvisedStaff)); }
        }

        public bool IsInFavourites
        {
            get { return isInFavourites; }
            set { RaiseAndSetIfChanged(ref isInFavourites, value, nameof(IsInFavourites)); }
        }

        public IEnumerable<ClubStatus> AvailableClubStatus
        {
            get { return availableClubStatus; }
            set { RaiseAndSetIfChanged(ref availableClubStatus, value, nameof(AvailableClubStatus)); }
        }

        public ClubStatus ClubStatus
        {
            get { return clubStatus; }
            set { RaiseAndSetIfChanged(ref clubStatus, value, nameof(ClubStatus)); }
        }

        public string ClubName
        {
            get { return clubName; }
            set { RaiseAndSetIfChanged(ref clubName, value, nameof(ClubName)); }
        }

        public int Id
        {
            get { return id; }
            set { RaiseAndSetIfChanged(ref id, value, nameof(Id)); }
        }

        public string NationName
        {
            get { return nationName; }
            set { RaiseAndSetIfChanged(ref nationName, value, nameof(NationName)); }
        }
        public int YearFounded
        {
            get { return yearFounded; }
            set { RaiseAndSetIfChanged(ref yearFounded, value, nameof(YearFounded)); }
        }

        public short ChairmanStatus
        {
            get { return chairmanStatus; }
            set { RaiseAndSetIfChanged(ref chairmanStatus, value, nameof(ChairmanStatus)); }
        }

        public byte CorporateFacilities
        {
            get { return corporateFacilities; }
            set { RaiseAndSetIfChanged(ref corporateFacilities, value, nameof(CorporateFacilities)); }
        }

        public byte TrainingFacilities
        {
            get { return trainingFacilities; }
            set { RaiseAndSetIfChanged(ref trainingFacilities, value, nameof(TrainingFacilities)); }
        }
        public byte YouthFacilities
        {
            get { return youthFacilities; }
            set { RaiseAndSetIfChanged(ref youthFacilities, value, nameof(YouthFacilities)); }
        }
        public byte JuniorCoaching
        {
            get { return juniorCoaching; }
            set { RaiseAndSetIfChanged(ref juniorCoaching, value, nameof(JuniorCoaching)); }
        }

        public byte YouthRecruitment
        {
            get { return youthRecruitment; }
            set { RaiseAndSetIfChanged(ref youthRecruitment, value, nameof(YouthRecruitment)); }
        }

        public byte Morale
        {
            get { return morale; }
            set { RaiseAndSetIfChanged(ref morale, value, nameof(Morale)); }
        }
        public int AverageAttendence
        {
            get { return averageAttendence; }
            set { RaiseAndSetIfChanged(ref averageAttendence, value, nameof(AverageAttendence)); }
        }

        public int MinAttendence
        {
            get { return minAttendence; }
            set { RaiseAndSetIfChanged(ref minAttendence, value, nameof(MinAttendence)); }
        }
        public int MaxAttendence
        {
            get { return maxAttendence; }
            set { RaiseAndSetIfChanged(ref maxAttendence, value, nameof(MaxAttendence)); }
        }

        public TeamsOverviewViewModel TeamsOverview
        {
            get { return teamsOverviewViewModel; }
            set { RaiseAndSetIfChanged(ref teamsOverviewViewModel, value, nameof(TeamsOverview)); }
        }

        public BoardStaffAdvisedForFirstTeamViewModel FirstTeamBoardStaffAdvised
        {
            get { return firstTeamBoardStaffAdvised; }
            set { RaiseAndSetIfChanged(ref firstTeamBoardStaffAdvised, value, nameof(FirstTeamBoardStaffAdvised)); }
        }
        public BoardStaffAdvisedForTeamViewModel SecondTeamBoardStaffAdvised
        {
            get { return secondTeamBoardStaffAdvised; }
            set { RaiseAndSetIfChanged(ref secondTeamBoardStaffAdvised, value, nameof(SecondTeamBoardStaffAdvised)); }
        }
        public BoardStaffAdvisedForTeamViewModel ThirdTeamBoardStaffAdvised
        {
            get { return thirdTeamBoardStaffAdvised; }
            set { RaiseAndSetIfChanged(ref thirdTeamBoardStaffAdvised, value, nameof(ThirdTeamBoardStaffAdvised)); }
        }

        /// <summary>
        /// Does not flip IsInFavourites itself but acts on the value the flag already holds. When
        /// it is true, it adds the club under Id with kind "club" and ClubName. When it is false,
        /// it removes the entry for Id and "club".
        /// </summary>
        private void ToggleFavourites()
        {
            // Fetches the manager through its static getInstance accessor on each call rather than
            // holding a reference in a field.
            var favourites = FavoritesManager.getInstance();
            if (IsInFavourites)
            {
                favourites.AddItem(Id, "club", ClubName);
            }
            else
            {
                favourites.RemoveItem(Id, "club");
            }
        }
    }
}
