/*
 * Shows a league stage's fixtures one match number at a time. LoadView snapshots the stage's
 * fixtures and builds the list of 1-based match numbers. It then sets SelectedMatch, whose setter
 * calls LoadFixtures to narrow fixtures, teams and the selected fixture to that match.
 * UnfilteredFixtures, AvailableTeams, Fixtures, SelectedFixture and ingameDateWhenLoaded are
 * inherited from the base stage view model.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.GameObjects.CompetitionStages;
using Norvatec.Framework.GameObjects.Fixtures;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Norvatec.Mvvm.ViewModels.Competitions.Stages
{
    internal class LeagueStageViewModel : BaseStageViewModel
    {
        private IEnumerable<int> availableMatches;
        private int selectedMatch;

        internal LeagueStageViewModel(CompetitionStage stage) : base(stage, false)
        {
        }

        public override bool HasMatches => true;

        public IEnumerable<int> AvailableMatches
        {
            get => availableMatches;
            set => RaiseAndSetIfChanged(ref availableMatches, value);
        }

        public int SelectedMatch
        {
            get => selectedMatch;
            set
            {
                RaiseAndSetIfChanged(ref selectedMatch, value);
                // LoadFixtures runs on every assignment, even one that keeps the same value, so
                // reloading the view with an unchanged selection still refreshes the fixture list.
                LoadFixtures();
            }
        }

        internal override void LoadView()
        {
            ingameDateWhenLoaded = Stage.GameContext.IngameDate;
            UnfilteredFixtures = Stage.Fixtures;
            // RoundNumberOrMatchNumber is zero-based; rounds 0, 1, 2 appear as matches 1, 2, 3.
            AvailableMatches = UnfilteredFixtures
                .Select(x => x.RoundNumberOrMatchNumber + 1)
                .Distinct()
                .OrderBy(x => x)
                .ToList();

            // This must come after UnfilteredFixtures and AvailableMatches are set, because the
            // helper reads both.
            SelectedMatch = KeepSelectedMatchOrSelectTheFirstMatchUnplayed();
        }

        private int KeepSelectedMatchOrSelectTheFirstMatchUnplayed()
        {
            var previousSelectedMatch = SelectedMatch;
            // A selection that still exists is kept, so reloading stays on the match the user was
            // viewing.
            if (AvailableMatches.Any(x => x == previousSelectedMatch)) return previousSelectedMatch;

            var fixturesWithoutResult = UnfilteredFixtures.Where(x => x is not FixtureResult);
            // If every fixture has a result, the first match is selected; with no fixtures at all
            // this yields 0.
            if (!fixturesWithoutResult.Any()) return AvailableMatches.FirstOrDefault();
            // This uses the same +1 projection as AvailableMatches, so the lookup below finds it.
            var firstFixtureWithoutResult = fixturesWithoutResult.Min(x => x.RoundNumberOrMatchNumber + 1);
            return AvailableMatches.FirstOrDefault(x => x == firstFixtureWithoutResult);
        }

        internal override void LoadFixtures()
        {
            // Converts the 1-based selection back to the zero-based round number and orders the
            // fixtures by date.
            var fixturesForSelectedMatch = UnfilteredFixtures
                .Where(x => x.RoundNumberOrMatchNumber == SelectedMatch - 1)
                .OrderBy(x => x.Date);

            var teamsFromMatchFixtures = fixturesForSelectedMatch.Select(x => x.HomeTeam).ToList();
            teamsFromMatchFixtures.AddRange(fixturesForSelectedMatch.Select(x => x.AwayTeam));

            // Keeps Stage.Teams order but only the teams that play in this match, matched with ==.
            var teamFromStageForSelectedMatch = Stage.Teams
                .Where(x => teamsFromMatchFixtures.Any(f => f == x))
                .ToList();

            // Every fixture item receives the same list of teams for this match.
            var fixtures = fixturesForSelectedMatch
                .Select(x => new FixtureItemViewModel(x, teamFromStageForSelectedMatch, true))
                .ToList();

            AvailableTeams = new ObservableCollection<Team>(teamFromStageForSelectedMatch);

            Fixtures = new ObservableCollection<FixtureItemViewModel>(fixtures);

            // This is null when the selected match has no fixtures.
            SelectedFixture = Fixtures.FirstOrDefault();
        }
    }
}
