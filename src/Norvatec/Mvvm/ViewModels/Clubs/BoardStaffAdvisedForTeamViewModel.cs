/*
 * Holds the board-advised staff counts for one team of a club so a view can edit them, and writes
 * the edited counts back onto the gamer object when saved. The editable counts and the read-only
 * minimum counts are plain notifying properties, and SaveViewChanges is the only member that
 * touches the game objects. On save, a tier that the gamer returns for the team is subtracted from
 * each displayed count. The team number then picks which of three groups of gamer fields receives
 * the results.
 */
namespace Norvatec.Mvvm.ViewModels.Clubs
{
    using Framework.GameObjects;
    using Interfaces;

    internal partial class BoardStaffAdvisedForTeamViewModel : ViewModel, IGenericView, ISavableView
    {
        /// <summary>
        /// Selects the target field group in SaveViewChanges. The values 1, 2 and 3 each map to
        /// their own group of gamer fields, and any other value makes saving write nothing.
        /// </summary>
        private readonly int teamNumber;

        protected readonly Gamer gamer;

        protected readonly Team team;

        private string teamName;

        private int boardNumberOfCoachingStaffAdvised;

        private int boardNumberOfPhysioAdvised;

        private int boardNumberOfSportScientistsAdvised;

        private int boardNumberDataAnalystAdvised;

        private int boardMinimumNumberOfCoachingStaffAdvised;

        private int boardMinimumNumberOfPhysioAdvised;

        private int boardMinimumNumberOfSportScientistsAdvised;

        private int boardMinimumNumberDataAnalystAdvised;

        /// <summary>
        /// Only stores the three references. The displayed counts keep their default of zero until
        /// something assigns them through the properties.
        /// </summary>
        public BoardStaffAdvisedForTeamViewModel(Gamer gamer, Team team, int teamNumber)
        {
            this.teamNumber = teamNumber;
            this.gamer = gamer;
            this.team = team;
        }

        public string TeamName
        {
            get => teamName;
            set => this.RaiseAndSetIfChanged(ref teamName, value, nameof(TeamName));
        }

        public int BoardNumberOfCoachingStaffAdvised
        {
            get => boardNumberOfCoachingStaffAdvised;
            set => this.RaiseAndSetIfChanged(ref boardNumberOfCoachingStaffAdvised, value, nameof(BoardNumberOfCoachingStaffAdvised));
        }

        public int BoardNumberOfPhysioAdvised
        {
            get => boardNumberOfPhysioAdvised;
            set => this.RaiseAndSetIfChanged(ref boardNumberOfPhysioAdvised, value, nameof(BoardNumberOfPhysioAdvised));
        }

        public int BoardNumberOfSportScientistsAdvised
        {
            get => boardNumberOfSportScientistsAdvised;
            set => this.RaiseAndSetIfChanged(ref boardNumberOfSportScientistsAdvised, value, nameof(BoardNumberOfSportScientistsAdvised));
        }

        public int BoardNumberDataAnalystAdvised
        {
            get => boardNumberDataAnalystAdvised;
            set => this.RaiseAndSetIfChanged(ref boardNumberDataAnalystAdvised, value, nameof(BoardNumberDataAnalystAdvised));
        }

        /// <summary>
        /// The minimum counts have private setters, so bound views can read them but only this
        /// class can change them.
        /// </summary>
        public int BoardMinimumNumberOfCoachingStaffAdvised
        {
            get => boardMinimumNumberOfCoachingStaffAdvised;
            private set => this.RaiseAndSetIfChanged(ref boardMinimumNumberOfCoachingStaffAdvised, value, nameof(BoardMinimumNumberOfCoachingStaffAdvised));
        }

        public int BoardMinimumNumberOfPhysioAdvised
        {
            get => boardMinimumNumberOfPhysioAdvised;
            private set => this.RaiseAndSetIfChanged(ref boardMinimumNumberOfPhysioAdvised, value, nameof(BoardMinimumNumberOfPhysioAdvised));
        }

        public int BoardMinimumNumberOfSportScientistsAdvised
        {
            get => boardMinimumNumberOfSportScientistsAdvised;
            private set => this.RaiseAndSetIfChanged(ref boardMinimumNumberOfSportScientistsAdvised, value, nameof(BoardMinimumNumberOfSportScientistsAdvised));
        }

        public int BoardMinimumNumberDataAnalystAdvised
        {
            get => boardMinimumNumberDataAnalystAdvised;
            private set => this.RaiseAndSetIfChanged(ref boardMinimumNumberDataAnalystAdvised, value, nameof(BoardMinimumNumberDataAnalystAdvised));
        }

        /// <summary>
        /// True only when both the gamer and the team are present. SaveViewChanges checks this
        /// first, so it never calls into a null gamer or passes a null team.
        /// </summary>
        public bool IsVisible => gamer != null && team != null;

        /// <summary>
        /// Returns an empty string in every case, whether it wrote the counts or skipped because
        /// nothing is visible.
        /// </summary>
        public virtual string SaveViewChanges()
        {
            if (!IsVisible)
            {
                return string.Empty;
            }

            // The same tier is subtracted for every team number, not just for team 2. For example,
            // a displayed coaching count of 5 with a tier of 2 stores 3 on the gamer.
            sbyte tier = gamer.GetSecondTeamCoachingTier(team);

            switch (teamNumber)
            {
                case 1:
                    // Each difference is cast to sbyte. In an unchecked context a result outside
                    // -128..127 wraps around instead of failing, so a displayed count of 200 with
                    // a tier of 0 would be stored as -56.
                    gamer.BoardNumberOfFirstTeamCoachingStaffAdvised = (sbyte)(BoardNumberOfCoachingStaffAdvised - tier);
                    gamer.BoardNumberOfPhysioAdvised = (sbyte)(BoardNumberOfPhysioAdvised - tier);
                    gamer.BoardNumberSportScientistsAdvised = (sbyte)(BoardNumberOfSportScientistsAdvised - tier);
                    gamer.BoardNumberDataAnalystAdvised = (sbyte)(BoardNumberDataAnalystAdvised - tier);
                    break;
                case 2:
                    gamer.BoardNumberOfSecondTeamCoachingStaffAdvised = (sbyte)(BoardNumberOfCoachingStaffAdvised - tier);
                    gamer.BoardNumberOfSecondTeamPhysioAdvised = (sbyte)(BoardNumberOfPhysioAdvised - tier);
                    gamer.BoardNumberOfSecondTeamSportScientistsAdvised = (sbyte)(BoardNumberOfSportScientistsAdvised - tier);
                    gamer.BoardNumberOfSecondTeamDataAnalystAdvised = (sbyte)(BoardNumberDataAnalystAdvised - tier);
                    break;
                case 3:
                    gamer.BoardNumberOfThirdTeamCoachingStaffAdvised = (sbyte)(BoardNumberOfCoachingStaffAdvised - tier);
                    gamer.BoardNumberOfThirdTeamPhysioAdvised = (sbyte)(BoardNumberOfPhysioAdvised - tier);
                    gamer.BoardNumberOfThirdTeamSportScientistsAdvised = (sbyte)(BoardNumberOfSportScientistsAdvised - tier);
                    gamer.BoardNumberOfThirdTeamDataAnalystAdvised = (sbyte)(BoardNumberDataAnalystAdvised - tier);
                    break;
            }

            return string.Empty;
        }
    }
}
