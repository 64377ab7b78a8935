using System.Collections.Generic;
using System.Linq;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.Managers;

namespace Norvatec.Mvvm.ViewModels.Competitions
{
    internal partial class InformationViewModel
    {
        public InformationViewModel(League competition)
        {
            this.competition = competition;
            ToggleFavouritesCommand = new RelayCommand(ToggleFavourites, true);
            ChangeForegroundColorCommand = new RelayCommand(ChangeForegroundColor, true);
            ChangeBackgroundColorCommand = new RelayCommand(ChangeBackgroundColor, true);
            ChangeTrimColorCommand = new RelayCommand(ChangeTrimColor, true);
            ChangeWinterBallColorCommand = new RelayCommand(ChangeWinterBallColor, true);
        }

        /// <summary>
        /// Copies the competition's details into the editable properties and lists its stages;
        /// the first stage is selected, which loads its standings.
        /// </summary>
        public void LoadView()
        {
            Id = competition.ID;
            Name = competition.Name;
            Reputation = competition.Reputation;
            WinterBallStartDate = competition.WinterBallStartDate;
            WinterBallEndDate = competition.WinterBallEndDate;
            // Colours are held as hex strings for the picker and converted back on save.
            ForegroundColor = competition.ForegroundColor?.ToHexString();
            BackgroundColor = competition.BackgroudColor?.ToHexString();
            TrimColor = competition.TrimColor?.ToHexString();
            WinterBallColor = competition.WinterBallColor?.ToHexString();
            IsInFavourites = FavoritesManager.getInstance().HasItem(competition.ID, "competition");

            Stages = LoadStages();
            SelectedStage = Stages.FirstOrDefault();
        }

        /// <summary>
        /// Writes the edited values back to the competition, then the shown standings. The name
        /// and id are shown only.
        /// </summary>
        public string SaveViewChanges()
        {
            competition.Reputation = Reputation;
            competition.WinterBallStartDate = WinterBallStartDate;
            competition.WinterBallEndDate = WinterBallEndDate;
            if (!string.IsNullOrEmpty(ForegroundColor))
                competition.ForegroundColor = Color2.FromHexString(ForegroundColor);
            if (!string.IsNullOrEmpty(BackgroundColor))
                competition.BackgroudColor = Color2.FromHexString(BackgroundColor);
            if (!string.IsNullOrEmpty(TrimColor))
                competition.TrimColor = Color2.FromHexString(TrimColor);
            if (!string.IsNullOrEmpty(WinterBallColor))
                competition.WinterBallColor = Color2.FromHexString(WinterBallColor);

            if (Standings != null)
            {
                foreach (var standing in Standings)
                {
                    standing.SaveViewChanges();
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Shows the table of the selected stage (SelectedStage is 1-based). A stage played in
        /// groups lists every group's table, each row carrying its group number (from 1), and the
        /// rows are grouped by it; a stage without a table shows none.
        /// </summary>
        private void LoadStandings()
        {
            var competitionStages = competition.Rules.Stages;
            int index = SelectedStage - 1;
            var standingViewModels = new List<StandingViewModel>();
            string groupBy = null;

            if (index >= 0 && index < competitionStages.Count)
            {
                var stage = competitionStages[index];
                var groups = stage.Groups;

                if (groups != null && groups.Count > 0)
                {
                    int groupNumber = 1;
                    foreach (var group in groups)
                    {
                        var groupStandings = group.Standings;
                        if (groupStandings != null)
                        {
                            standingViewModels.AddRange(groupStandings.Select(standing => new StandingViewModel(groupNumber, standing)));
                        }

                        groupNumber++;
                    }

                    groupBy = nameof(StandingViewModel.Group);
                }
                else if (stage.Standings != null)
                {
                    standingViewModels.AddRange(stage.Standings.Select(standing => new StandingViewModel(standing)));
                }
            }

            foreach (var standing in standingViewModels)
            {
                standing.LoadView();
            }

            GroupBy = groupBy;
            Standings = standingViewModels;
        }
    }
}
