/*
 * Edits a team's reputation, licensed-kit flag and stadium, and shows its next match. LoadView
 * copies values from the Team into bindable properties, ChangeTeamStadiumCommand opens a search
 * dialog whose chosen stadium is held as pending, and SaveViewChanges writes reputation, the kit
 * flag and any pending stadium back to the Team.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Enums.Search;
using Norvatec.Mvvm.Interfaces;
using Norvatec.Mvvm.ViewModels.Search;
using System;
using System.Windows.Input;

namespace Norvatec.Mvvm.ViewModels.Clubs
{
    internal class TeamViewModel : ViewModel, IGenericView, ISavableView
    {
        private readonly Team team;
        private short reputation;
        private string name;
        private string stadiumName;
        private string nextOpponentName;
        private string nextMatchCompetition;
        private bool allowLicensedKits;
        private bool showNextOpponent;
        private Stadium newStadium;
        private DateTime nextOpponentMatchDate;

        public TeamViewModel(Team team)
        {
			// The command is created before team is assigned; this works because ChangeStadium
			// reads team only when the command runs.
			ChangeTeamStadiumCommand = new RelayCommand(ChangeStadium);
			this.team = team;
			// Name comes from team.ToString() once here and is not refreshed by LoadView.
			Name = team.ToString();
		}

		public ICommand ChangeTeamStadiumCommand { get; private set; }

		public Team Team => team;
        public bool ShowNextOpponent 
        {
            get => showNextOpponent;
            set => RaiseAndSetIfChanged(ref showNextOpponent, value);
        }
        public string NextMatchCompetition 
        {
            get => nextMatchCompetition; 
            set => RaiseAndSetIfChanged(ref nextMatchCompetition, value);
        }

        public string NextOpponentName 
        {
            get => nextOpponentName;
            set => RaiseAndSetIfChanged(ref nextOpponentName, value);
        }

        public DateTime NextOpponentMatchDate 
        {
            get => nextOpponentMatchDate;
            set => RaiseAndSetIfChanged(ref nextOpponentMatchDate, value);
        }

        public bool AllowLicensedKits
        {
            get => allowLicensedKits;
            set => RaiseAndSetIfChanged(ref allowLicensedKits, value);
        }

        public string Name 
        {
            get => name;
            set => RaiseAndSetIfChanged(ref name, value);
        }

        public string StadiumName 
        {
            get => stadiumName; 
            set => RaiseAndSetIfChanged(ref stadiumName, value);
        }

        public short Reputation 
        {
            get => reputation; 
            set => RaiseAndSetIfChanged(ref reputation, value);
        }

        public void LoadView()
        {
			var st = team?.Stadium;
			var tn = team;

			// Dropping the pending stadium means a pick that was never saved is lost on reload,
			// and StadiumName shows the team's current stadium again.
			newStadium = null;
			// An empty name is shown when the team has no stadium.
			var sn = (st != default(Stadium)) ? st.Name : string.Empty;

			Reputation = tn.Reputation;
			StadiumName = sn;
			AllowLicensedKits = team.AllowLicensedKits;				
			if (team.NextMatch != default(NextMatch))
			{
				var match = team.NextMatch;
				ShowNextOpponent = true;
				NextOpponentMatchDate = match.NextMatchDate;
				NextOpponentName = match.NextMatchOpponent?.Name;
				NextMatchCompetition = match.NextMatchCompetition?.Name;
			}
			else
			{
				// Only the flag is cleared; the date, opponent and competition keep whatever an
				// earlier load put there.
				ShowNextOpponent = false;
			}
        }

        public string SaveViewChanges()
        {
			team.Reputation = Reputation;
			team.AllowLicensedKits = AllowLicensedKits;
			// The stadium is written only when one was picked since the last load or save, and is
			// then cleared so a second save does not reassign it.
			if (newStadium != null)
			{
				team.Stadium = newStadium;
				newStadium = null;
			}
			return string.Empty;
        }

		private void ChangeStadium()
		{
			var viewModel = new SearchItemsViewModel(team.Context, SearchItemType.Stadiums)
			{
				Title = LanguageText.GetText("/MainWindow/Stadium/Common/ChangeStadium/@Name"),
				Description = LanguageText.GetText("/MainWindow/Stadium/Common/SearchStadiumMessage/@Name"),
			};

			CacheHolder.Cache.ShowSearchItemsDialog(viewModel, result =>
			{
				// A null result object, or one that is not a Stadium, leaves the pending choice
				// and StadiumName unchanged.
				var stadium = result.Object as Stadium;
				if (stadium != null)
				{
					newStadium = stadium;
					StadiumName = stadium.Name;
				}
			}, null);
		}
	}
}
