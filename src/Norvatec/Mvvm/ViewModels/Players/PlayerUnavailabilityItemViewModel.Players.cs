using System;
using System.ComponentModel;
using System.Linq;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Enums.Search;
using Norvatec.Mvvm.ViewModels.Search;

namespace Norvatec.Mvvm.ViewModels.Players
{
    internal partial class PlayerUnavailabilityItemViewModel
    {
        public PlayerUnavailabilityItemViewModel(PlayerUnavailability playerUnavailability)
        {
            PlayerUnavailability = playerUnavailability;

            ScopeList = Enum.GetValues(typeof(UnavailabilityScope)).Cast<UnavailabilityScope>();
            ReasonList = Enum.GetValues(typeof(UnavailabilityReason)).Cast<UnavailabilityReason>();

            ChangeItemCommand = new RelayCommand(ChangeCurrentItem, true);

            LoadView();

            // The plain fields are written to the entry as they are edited; scope, item and the
            // reason rule wait for SaveChanges, which checks them first.
            PropertyChanged += WriteEditedField;
        }

        /// <summary>
        /// Reads the entry, and finds the continent, competition or nation its row id names for
        /// the scope.
        /// </summary>
        private void LoadView()
        {
            if (PlayerUnavailability == null)
                return;

            StartDate = PlayerUnavailability.StartDate;
            NumberOfDays = PlayerUnavailability.NumberOfDays;
            NumberOfPoints = PlayerUnavailability.NumberOfPoints;
            Reason = PlayerUnavailability.Reason;
            NumberOfMatches = PlayerUnavailability.NumberOfMatches;
            NumberOfMatchesFulfilled = PlayerUnavailability.NumberOfMatchesFulfilled;
            Scope = PlayerUnavailability.Scope;
            CurrentItem = FindItem(PlayerUnavailability.ItemRowId);
        }

        private BaseObject FindItem(int rowId)
        {
            var context = PlayerUnavailability.Context;
            if (rowId < 0 || context == null)
                return null;

            if (ScopeRequiresContinent())
                return context.Continents?.FirstOrDefault(c => c.RowID == rowId);
            if (ScopeRequiresCompetition())
                return context.Competitions?.FirstOrDefault(l => l.RowID == rowId);
            if (ScopeRequiresNation())
                return context.Nations?.FirstOrDefault(n => n.RowID == rowId);

            return null;
        }

        /// <summary>
        /// Opens the search of the kind the scope needs; a scope that needs no item opens nothing.
        /// </summary>
        private void ChangeCurrentItem()
        {
            SearchItemType type;
            if (ScopeRequiresContinent())
                type = SearchItemType.Continents;
            else if (ScopeRequiresCompetition())
                type = SearchItemType.Competition;
            else if (ScopeRequiresNation())
                type = SearchItemType.Nations;
            else
                return;

            var viewModel = new SearchItemsViewModel(PlayerUnavailability?.Context, type)
            {
                Title = LanguageText.GetTextOrFallback("/MainWindow/Attributes/Unavailability/ChangeItem/@Name", "Change"),
                Description = LanguageText.GetTextOrFallback("/MainWindow/Attributes/Unavailability/SearchItemMessage/@Name", "Type the name to search")
            };

            CacheHolder.Cache.ShowSearchItemsDialog(viewModel, ChangeCurrentItem_Completed, null);
        }

        private void WriteEditedField(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(StartDate):
                    PlayerUnavailability.StartDate = StartDate;
                    break;
                case nameof(NumberOfDays):
                    PlayerUnavailability.NumberOfDays = NumberOfDays;
                    break;
                case nameof(NumberOfPoints):
                    PlayerUnavailability.NumberOfPoints = NumberOfPoints;
                    break;
                case nameof(Reason):
                    PlayerUnavailability.Reason = Reason;
                    break;
                case nameof(NumberOfMatches):
                    PlayerUnavailability.NumberOfMatches = NumberOfMatches;
                    break;
                case nameof(NumberOfMatchesFulfilled):
                    PlayerUnavailability.NumberOfMatchesFulfilled = NumberOfMatchesFulfilled;
                    break;
            }
        }
    }
}
