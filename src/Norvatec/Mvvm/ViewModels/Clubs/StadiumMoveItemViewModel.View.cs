using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.Search;

namespace Norvatec.Mvvm.ViewModels.Clubs
{
    partial class StadiumMoveItemViewModel
    {
        /// <summary>
        /// Copies the move's team, stadiums, dates and figures into the editable properties and
        /// clears the flags of references picked in a dialog.
        /// </summary>
        private void LoadView()
        {
            Team = stadiumMove.Team;
            CurrentStadium = stadiumMove.CurrentStadium;
            NewStadium = stadiumMove.NewStadium;
            AlternativeStadium = stadiumMove.AlternativeStadium;
            StartDate = stadiumMove.StartDate;
            EndDate = stadiumMove.EndDate;
            LatestMoveDate = stadiumMove.LatestMoveDate;

            NewExpectedAttendance = stadiumMove.NewExpectedAttendance;
            ExpectedSeasonTicketsSold = stadiumMove.ExpectedSeasonTicketsSold;
            StadiumRentalCashAmount = stadiumMove.StadiumRentalCashAmount;
            ExpectedMinimumAttendance = stadiumMove.ExpectedMinimumAttendance;
            ExpectedMaximumAttendance = stadiumMove.ExpectedMaximumAttendance;
            FutureStadiumDevelopmentFund = stadiumMove.FutureStadiumDevelopmentFund;
            LikelihoodOfStadiumMove = stadiumMove.LikelihoodOfStadiumMove;

            teamChanged = false;
            currentStadiumChanged = false;
            newStadiumChanged = false;
            alternativeStadiumChanged = false;

            UpdateNames();
        }

        /// <summary>
        /// Writes the dates and figures back; a team or stadium is written only when it was picked
        /// in a dialog, so an unchanged reference is left as the game holds it.
        /// </summary>
        public string SaveViewChanges()
        {
            ExecuteUpdateIfChanged(teamChanged, SaveTeam);
            ExecuteUpdateIfChanged(currentStadiumChanged, SaveCurrentStadium);
            ExecuteUpdateIfChanged(newStadiumChanged, SaveNewStadium);
            ExecuteUpdateIfChanged(alternativeStadiumChanged, SaveAlternativeStadium);

            stadiumMove.StartDate = StartDate;
            stadiumMove.EndDate = EndDate;
            stadiumMove.LatestMoveDate = LatestMoveDate;
            stadiumMove.NewExpectedAttendance = NewExpectedAttendance;
            stadiumMove.ExpectedSeasonTicketsSold = ExpectedSeasonTicketsSold;
            stadiumMove.StadiumRentalCashAmount = StadiumRentalCashAmount;
            stadiumMove.ExpectedMinimumAttendance = ExpectedMinimumAttendance;
            stadiumMove.ExpectedMaximumAttendance = ExpectedMaximumAttendance;
            stadiumMove.FutureStadiumDevelopmentFund = FutureStadiumDevelopmentFund;
            stadiumMove.LikelihoodOfStadiumMove = LikelihoodOfStadiumMove;

            teamChanged = false;
            currentStadiumChanged = false;
            newStadiumChanged = false;
            alternativeStadiumChanged = false;
            return string.Empty;
        }

        /// <summary>
        /// A result that is not a stadium is ignored, as for the other two stadiums.
        /// </summary>
        private void OnNewStadiumSelected(SearchItemResultViewModel item)
        {
            var stadium = item.Object as Stadium;
            if (stadium is null)
                return;

            NewStadium = stadium;
            newStadiumChanged = true;
            UpdateNames();
        }
    }
}
