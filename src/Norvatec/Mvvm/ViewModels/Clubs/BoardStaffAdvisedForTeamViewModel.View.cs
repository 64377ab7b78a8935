namespace Norvatec.Mvvm.ViewModels.Clubs
{
    using Framework.GameObjects;

    internal partial class BoardStaffAdvisedForTeamViewModel
    {
        /// <summary>
        /// Reads the gamer's advised numbers of this team. The shown number is the stored one plus
        /// the tier that SaveViewChanges subtracts, and the tier is the minimum. Without gamer or
        /// team nothing is read.
        /// </summary>
        public virtual void LoadView()
        {
            if (!IsVisible)
            {
                return;
            }

            TeamName = team.ToString();
            sbyte tier = gamer.GetSecondTeamCoachingTier(team);

            switch (teamNumber)
            {
                case 1:
                    BoardNumberOfCoachingStaffAdvised = gamer.BoardNumberOfFirstTeamCoachingStaffAdvised + tier;
                    BoardNumberOfPhysioAdvised = gamer.BoardNumberOfPhysioAdvised + tier;
                    BoardNumberOfSportScientistsAdvised = gamer.BoardNumberSportScientistsAdvised + tier;
                    BoardNumberDataAnalystAdvised = gamer.BoardNumberDataAnalystAdvised + tier;
                    break;
                case 2:
                    BoardNumberOfCoachingStaffAdvised = gamer.BoardNumberOfSecondTeamCoachingStaffAdvised + tier;
                    BoardNumberOfPhysioAdvised = gamer.BoardNumberOfSecondTeamPhysioAdvised + tier;
                    BoardNumberOfSportScientistsAdvised = gamer.BoardNumberOfSecondTeamSportScientistsAdvised + tier;
                    BoardNumberDataAnalystAdvised = gamer.BoardNumberOfSecondTeamDataAnalystAdvised + tier;
                    break;
                case 3:
                    BoardNumberOfCoachingStaffAdvised = gamer.BoardNumberOfThirdTeamCoachingStaffAdvised + tier;
                    BoardNumberOfPhysioAdvised = gamer.BoardNumberOfThirdTeamPhysioAdvised + tier;
                    BoardNumberOfSportScientistsAdvised = gamer.BoardNumberOfThirdTeamSportScientistsAdvised + tier;
                    BoardNumberDataAnalystAdvised = gamer.BoardNumberOfThirdTeamDataAnalystAdvised + tier;
                    break;
            }

            BoardMinimumNumberOfCoachingStaffAdvised = tier;
            BoardMinimumNumberOfPhysioAdvised = tier;
            BoardMinimumNumberOfSportScientistsAdvised = tier;
            BoardMinimumNumberDataAnalystAdvised = tier;
        }
    }
}
