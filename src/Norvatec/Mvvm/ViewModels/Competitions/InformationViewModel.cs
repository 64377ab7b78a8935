/*
 * Backs a competition information view: name, id, reputation, winter break dates, four editable
 * colours, a stage selector and the standings of the chosen stage. Stage numbers come from the
 * competition's rules, and picking a stage through SelectedStage reloads Standings. Setting Stages
 * or Standings also raises change notifications for the computed ShowStages and ShowStandings
 * flags, so the view can hide the selector or table. Each colour command opens the shared colour
 * picker with the current value and writes the chosen colour back through the property setter. The
 * favourites toggle adds or removes the competition in the FavoritesManager singleton.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.Managers;
using Norvatec.Mvvm.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace Norvatec.Mvvm.ViewModels.Competitions
{
    internal partial class InformationViewModel : ViewModel, IGenericView, ISavableView
    {
        /// <summary>
        /// The competition shown; stage count, id and name for favourites are read from it.
        /// </summary>
        private readonly League competition;

        private bool isInFavourites;
        private string name;
        private int id;
        private short reputation;
        private DateTime winterBallStartDate;
        private DateTime winterBallEndDate;
        private string foregroundColor;
        private string backgroundColor;
        private string trimColor;
        private string winterBallColor;
        private IEnumerable<int> stages;
        private int selectedStage;
        private IEnumerable<StandingViewModel> standings;
        private string groupBy;

        public ICommand ToggleFavouritesCommand { get; protected set; }
        public ICommand ChangeForegroundColorCommand { get; private set; }
        public ICommand ChangeBackgroundColorCommand { get; private set; }
        public ICommand ChangeTrimColorCommand { get; private set; }
        public ICommand ChangeWinterBallColorCommand { get; private set; }

        public bool IsInFavourites
        {
            get { return isInFavourites; }
            set { this.RaiseAndSetIfChanged(ref isInFavourites, value); }
        }
        public string Name
        {
            get { return name; }
            private set { this.RaiseAndSetIfChanged(ref name, value); }
        }
        public int Id
        {
            get { return id; }
            private set { this.RaiseAndSetIfChanged(ref id, value); }
        }
        public short Reputation
        {
            get { return reputation; }
            set { this.RaiseAndSetIfChanged(ref reputation, value); }
        }
        public DateTime WinterBallStartDate
        {
            get { return winterBallStartDate; }
            set { this.RaiseAndSetIfChanged(ref winterBallStartDate, value); }
        }
        public DateTime WinterBallEndDate
        {
            get { return winterBallEndDate; }
            set { this.RaiseAndSetIfChanged(ref winterBallEndDate, value); }
        }
        public string ForegroundColor
        {
            get { return foregroundColor; }
            set { this.RaiseAndSetIfChanged(ref foregroundColor, value); }
        }
        public string BackgroundColor
        {
            get { return backgroundColor; }
            set { this.RaiseAndSetIfChanged(ref backgroundColor, value); }
        }
        public string TrimColor
        {
            get { return trimColor; }
            set { this.RaiseAndSetIfChanged(ref trimColor, value); }
        }
        public string WinterBallColor
        {
            get { return winterBallColor; }
            set { this.RaiseAndSetIfChanged(ref winterBallColor, value); }
        }
        public IEnumerable<int> Stages
        {
            get { return stages; }
            set
            {
                this.RaiseAndSetIfChanged(ref stages, value);
                // ShowStages is computed from Stages, so the view must be told to re-read it
                // whenever Stages changes.
                RaisePropertyChanged("ShowStages");
            }
        }
        public string GroupBy
        {
            get { return groupBy; }
            set { this.RaiseAndSetIfChanged(ref groupBy, value); }
        }
        public int SelectedStage
        {
            get { return selectedStage; }
            set
            {
                // LoadStandings runs even when the new stage equals the old one, because the
                // result of RaiseAndSetIfChanged is not checked.
                this.RaiseAndSetIfChanged(ref selectedStage, value);
                LoadStandings();
            }
        }
        public IEnumerable<StandingViewModel> Standings
        {
            get { return standings; }
            set
            {
                this.RaiseAndSetIfChanged(ref standings, value);
                // Like Stages, raises the computed ShowStandings flag after the list changes.
                RaisePropertyChanged("ShowStandings");
            }
        }
        /// <summary>
        /// Hidden for null, empty or one-stage lists, since there is nothing to choose; for example
        /// 3 stages show the selector and 1 stage hides it.
        /// </summary>
        public bool ShowStages => Stages != null && Stages.Count() > 1;
        public bool ShowStandings => Standings != null && Standings.Any();

        /// <summary>
        /// Produces 1-based stage numbers, one per stage in the rules; for example 3 stages give 1,
        /// 2, 3, and 0 stages give an empty sequence.
        /// </summary>
        private IEnumerable<int> LoadStages()
        {
            ObjectMemoryList<CompetitionStage> competitionStages = competition.Rules.Stages;
            return competitionStages.Count <= 0
                ? Enumerable.Empty<int>()
                : Enumerable.Range(1, competitionStages.Count);
        }

        /// <summary>
        /// Acts on IsInFavourites as it stands when called: true adds the competition under the
        /// "competition" kind with its display name, false removes it, so the flag must already
        /// hold the wanted state.
        /// </summary>
        private void ToggleFavourites()
        {
            FavoritesManager favManager = FavoritesManager.getInstance();

            if (IsInFavourites)
            {
                favManager.AddItem(competition.ID, "competition", Name);
            }
            else
            {
                favManager.RemoveItem(competition.ID, "competition");
            }
        }
        /// <summary>
        /// The callback assigns through the property, so a changed colour raises PropertyChanged
        /// like any other edit.
        /// </summary>
        private void ChangeForegroundColor()
        {
            CacheHolder.Cache.ShowColorPicker(ForegroundColor, (newColor) =>
            {
                ForegroundColor = newColor;
            });
        }
        private void ChangeBackgroundColor()
        {
            CacheHolder.Cache.ShowColorPicker(BackgroundColor, (newColor) =>
            {
                BackgroundColor = newColor;
            });
        }
        private void ChangeTrimColor()
        {
            CacheHolder.Cache.ShowColorPicker(TrimColor, (newColor) =>
            {
                TrimColor = newColor;
            });
        }
        private void ChangeWinterBallColor()
        {
            CacheHolder.Cache.ShowColorPicker(WinterBallColor, (newColor) =>
            {
                WinterBallColor = newColor;
            });
        }
    }
}
