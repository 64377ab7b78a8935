using System;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Enums.Search;
using Norvatec.Mvvm.ViewModels.Search;

namespace Norvatec.Mvvm.ViewModels.Stadiums
{
    public partial class InformationViewModel
    {
        /// <summary>
        /// Copies the stadium's details into the editable properties and drops any earlier pick of
        /// city, owner or nearby stadium, so the shown names are the stored links again.
        /// </summary>
        public void LoadView()
        {
            newLocation = null;
            newOwner = null;
            newNearbyStadium = null;

            Id = stadium.ID;
            Name = stadium.Name;
            RefreshLocationName();
            RefreshOwnerName();
            RefreshNearbyStadiumName();
            SeatColor = stadium.SeatColour?.ToHexString();

            Capacity = stadium.Capacity;
            SeatingCapacity = stadium.SeatingCapacity;
            CapacityAllSeaterCompetitions = stadium.CapacityAllSeaterCompetitions;
            ExpansionCapacity = stadium.ExpansionCapacity;
            UsedCapacity = stadium.UsedCapacity;

            PitchCondition = stadium.PitchCondition;
            Decay = stadium.Decay;
            PitchRecoveryRate = stadium.PitchRecoveryRate;
            LastPitchRelayDate = stadium.DatePitchLastRelaid;
            PitchRelayRequiredDate = stadium.PitchRelayRequiredDate;
            BuiltDate = stadium.BuildDate;
            ReBuiltDate = stadium.ReBuildDate;
            Latitude = stadium.Latitude;
            Longitude = stadium.Longitude;

            IsExtinct = stadium.Extinct;
            HasRoof = stadium.IsCovered;
            HasRetractableRoof = stadium.HasRetractableRoof;
            HasUndersoil = stadium.HasUndersoilHeating;

            SelectedStadiumState = stadium.State;
            SelectedNationalTeamMatchType = stadium.UsedByNationalTeam;
            SelectedNationalU21TeamMatchType = stadium.UsedByNationalU21Team;
            SelectedPitchType = stadium.PitchType;
            SelectedPitchDeteriorationRate = stadium.PitchDeteriorationRate;
        }

        /// <summary>
        /// Writes the edited values back to the stadium. A picked city, owner or nearby stadium
        /// replaces the stored link; without a pick the link is left as it is.
        /// </summary>
        public string SaveViewChanges()
        {
            stadium.Name = Name;
            if (newLocation != null)
                stadium.Location = newLocation;
            if (newOwner != null)
                stadium.Owner = newOwner;
            if (newNearbyStadium != null)
                stadium.NearbyStadium = newNearbyStadium;
            if (!string.IsNullOrEmpty(SeatColor))
                stadium.SeatColour = Color2.FromHexString(SeatColor);

            stadium.Capacity = Capacity;
            stadium.SeatingCapacity = SeatingCapacity;
            stadium.CapacityAllSeaterCompetitions = CapacityAllSeaterCompetitions;
            stadium.ExpansionCapacity = ExpansionCapacity;
            stadium.UsedCapacity = UsedCapacity;

            stadium.PitchCondition = PitchCondition;
            stadium.Decay = Decay;
            stadium.PitchRecoveryRate = PitchRecoveryRate;
            stadium.DatePitchLastRelaid = LastPitchRelayDate;
            stadium.PitchRelayRequiredDate = PitchRelayRequiredDate;
            stadium.BuildDate = BuiltDate;
            stadium.ReBuildDate = ReBuiltDate;
            stadium.Latitude = Latitude;
            stadium.Longitude = Longitude;

            stadium.Extinct = IsExtinct;
            stadium.IsCovered = HasRoof;
            stadium.HasRetractableRoof = HasRetractableRoof;
            stadium.HasUndersoilHeating = HasUndersoil;

            stadium.State = SelectedStadiumState;
            stadium.UsedByNationalTeam = SelectedNationalTeamMatchType;
            stadium.UsedByNationalU21Team = SelectedNationalU21TeamMatchType;
            stadium.PitchType = SelectedPitchType;
            stadium.PitchDeteriorationRate = SelectedPitchDeteriorationRate;

            // The picks are now the stored links.
            newLocation = null;
            newOwner = null;
            newNearbyStadium = null;
            return string.Empty;
        }

        /// <summary>
        /// Opens the search dialog for the given kind of object over the stadium's game; the
        /// chosen result goes to the handler.
        /// </summary>
        void ChangeObject(SearchItemType searchType, Action<SearchItemResultViewModel> completed)
        {
            string kind = searchType == SearchItemType.Cities ? "Location"
                : searchType == SearchItemType.Clubs ? "Owner"
                : "Stadium";
            var vm = new SearchItemsViewModel(stadium.Context, searchType)
            {
                Title = LanguageText.GetText($"/MainWindow/Stadium/Common/Change{kind}/@Name"),
                Description = LanguageText.GetText($"/MainWindow/Stadium/Common/Search{kind}Message/@Name")
            };

            CacheHolder.DialogService.ShowSearchItemsDialog(vm, completed, null);
        }
    }
}
