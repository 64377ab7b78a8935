/*
 * Backs an editor for one stadium's information, exposing its attributes as properties that notify
 * on change, enum value lists for combo boxes, and commands to pick or open linked objects. The
 * constructor fills the lists and wires the commands. The change commands run a search and hand
 * the result to a completion handler, which stores the picked object in a pending field and
 * refreshes the matching display name. Pending picks are not written to the wrapped stadium here.
 * The display names and the view commands use a pending pick when there is one, and otherwise the
 * stadium's current link.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Norvatec.Mvvm.Interfaces;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Events;
using Norvatec.Mvvm.Enums.Search;
using Norvatec.Mvvm.ViewModels.Search;

namespace Norvatec.Mvvm.ViewModels.Stadiums
{
    public partial class InformationViewModel : ViewModel, IGenericView, ISavableView
    {
        #region Properties
        /// <summary>
        /// The change commands open a picker whose result is applied through a callback. The seat
        /// color callback sets SeatColor directly, while the other three fill the pending fields
        /// declared below.
        /// </summary>
        public ICommand ChangeLocationCommand { get; private set; }
        public ICommand ChangeOwnerCommand { get; private set; }
        public ICommand ChangeSeatColorCommand { get; private set; }
        public ICommand ChangeNearbyStadiumCommand { get; private set; }

        /// <summary>
        /// The view commands raise a click event for the linked object the editor currently shows,
        /// which is the pending pick if there is one and otherwise the stadium's own link.
        /// </summary>
        public ICommand ViewLocationCommand { get; private set; }
        public ICommand ViewOwnerCommand { get; private set; }
        public ICommand ViewNearbyStadiumCommand { get; private set; }

        /// <summary>
        /// Every property below follows one pattern: RaiseAndSetIfChanged stores the value and
        /// raises a change notification under the given string. That string must match the property
        /// name or bindings will not update.
        /// </summary>
        private int id;
        public int Id
        {
            get { return id; }
            set { this.RaiseAndSetIfChanged(ref id, value, "Id"); }
        }

        private string name;
        public string Name
        {
            get { return name; }
            set { this.RaiseAndSetIfChanged(ref name, value, "Name"); }
        }

        /// <summary>
        /// The three name properties are only display text. The linked objects themselves live in
        /// the pending fields and on the stadium, and these names are refilled by the Refresh
        /// methods.
        /// </summary>
        private string locationName;
        public string LocationName
        {
            get { return locationName; }
            set { this.RaiseAndSetIfChanged(ref locationName, value, "LocationName"); }
        }

        private string ownerName;
        public string OwnerName
        {
            get { return ownerName; }
            set { this.RaiseAndSetIfChanged(ref ownerName, value, "OwnerName"); }
        }
        
        private string seatColor;
        public string SeatColor
        {
            get { return seatColor; }
            set { this.RaiseAndSetIfChanged(ref seatColor, value, "SeatColor"); }
        }

        private string nearbyStadiumName;
        public string NearbyStadiumName
        {
            get { return nearbyStadiumName; }
            set { this.RaiseAndSetIfChanged(ref nearbyStadiumName, value, "NearbyStadiumName"); }
        }
        
        private int capacity;
        public int Capacity
        {
            get { return capacity; }
            set { this.RaiseAndSetIfChanged(ref capacity, value, "Capacity"); }
        }

        private int seatingCapacity;
        public int SeatingCapacity
        {
            get { return seatingCapacity; }
            set { this.RaiseAndSetIfChanged(ref seatingCapacity, value, "SeatingCapacity"); }
        }

        private int capacityAllSeaterCompetitions;
        public int CapacityAllSeaterCompetitions
        {
            get { return capacityAllSeaterCompetitions; }
            set { this.RaiseAndSetIfChanged(ref capacityAllSeaterCompetitions, value, "CapacityAllSeaterCompetitions"); }
        }

        private int expansionCapacity;
        public int ExpansionCapacity
        {
            get { return expansionCapacity; }
            set { this.RaiseAndSetIfChanged(ref expansionCapacity, value, "ExpansionCapacity"); }
        }
        
        private int usedCapacity;
        public int UsedCapacity
        {
            get { return usedCapacity; }
            set { this.RaiseAndSetIfChanged(ref usedCapacity, value, "UsedCapacity"); }
        }

        /// <summary>
        /// The pitch and decay values are bytes, so a bound editor can only hold 0 to 255 here.
        /// </summary>
        private byte pitchCondition;
        public byte PitchCondition
        {
            get { return pitchCondition; }
            set { this.RaiseAndSetIfChanged(ref pitchCondition, value, "PitchCondition"); }
        }

        private byte decay;
        public byte Decay
        {
            get { return decay; }
            set { this.RaiseAndSetIfChanged(ref decay, value, "Decay"); }
        }

        private byte pitchRecoveryRate;
        public byte PitchRecoveryRate
        {
            get { return pitchRecoveryRate; }
            set { this.RaiseAndSetIfChanged(ref pitchRecoveryRate, value, "PitchRecoveryRate"); }
        }

        private DateTime lastPitchRelayDate;
        public DateTime LastPitchRelayDate
        {
            get { return lastPitchRelayDate; }
            set { this.RaiseAndSetIfChanged(ref lastPitchRelayDate, value, "LastPitchRelayDate"); }
        }

        private DateTime pitchRelayRequiredDate;
        public DateTime PitchRelayRequiredDate
        {
            get { return pitchRelayRequiredDate; }
            set { this.RaiseAndSetIfChanged(ref pitchRelayRequiredDate, value, "PitchRelayRequiredDate"); }
        }

        private DateTime builtDate;
        public DateTime BuiltDate
        {
            get { return builtDate; }
            set { this.RaiseAndSetIfChanged(ref builtDate, value, "BuiltDate"); }
        }

        private DateTime reBuiltDate;
        public DateTime ReBuiltDate
        {
            get { return reBuiltDate; }
            set { this.RaiseAndSetIfChanged(ref reBuiltDate, value, "ReBuiltDate"); }
        }

        /// <summary>
        /// Stored as float, so the coordinates keep only about seven significant digits.
        /// </summary>
        private float latitude;
        public float Latitude
        {
            get { return latitude; }
            set { this.RaiseAndSetIfChanged(ref latitude, value, "Latitude"); }
        }

        private float longitude;
        public float Longitude
        {
            get { return longitude; }
            set { this.RaiseAndSetIfChanged(ref longitude, value, "Longitude"); }
        }
        
        private bool isExtinct;
        public bool IsExtinct
        {
            get { return isExtinct; }
            set { this.RaiseAndSetIfChanged(ref isExtinct, value, "IsExtinct"); }
        }
        
        private bool hasRoof;
        public bool HasRoof
        {
            get { return hasRoof; }
            set { this.RaiseAndSetIfChanged(ref hasRoof, value, "HasRoof"); }
        }
        
        private bool hasRetractableRoof;
        public bool HasRetractableRoof
        {
            get { return hasRetractableRoof; }
            set { this.RaiseAndSetIfChanged(ref hasRetractableRoof, value, "HasRetractableRoof"); }
        }
        
        private bool hasUndersoil;
        public bool HasUndersoil
        {
            get { return hasUndersoil; }
            set { this.RaiseAndSetIfChanged(ref hasUndersoil, value, "HasUndersoil"); }
        }
        #endregion

        #region ComboBoxes
        /// <summary>
        /// Each list holds every value of its enum, sorted by the enum's underlying numeric value
        /// rather than by declaration order or name. Both these lists and the Selected properties
        /// below are internal.
        /// </summary>
        private IEnumerable<StadiumState> availableStadiumStates;
        internal IEnumerable<StadiumState> AvailableStadiumStates
        {
            get { return availableStadiumStates; }
            set { this.RaiseAndSetIfChanged(ref availableStadiumStates, value, "AvailableStadiumStates"); }
        }

        private IEnumerable<StadiumMatches> availableMatchesTypes;
        internal IEnumerable<StadiumMatches> AvailableMatchesTypes
        {
            get { return availableMatchesTypes; }
            set { this.RaiseAndSetIfChanged(ref availableMatchesTypes, value, "AvailableMatchesTypes"); }
        }

        private IEnumerable<PitchType> availablePitchTypes;
        internal IEnumerable<PitchType> AvailablePitchTypes
        {
            get { return availablePitchTypes; }
            set { this.RaiseAndSetIfChanged(ref availablePitchTypes, value, "AvailablePitchTypes"); }
        }

        private IEnumerable<PitchDeteriorationRate> availablePitchDeteriorationRates;
        internal IEnumerable<PitchDeteriorationRate> AvailablePitchDeteriorationRates
        {
            get { return availablePitchDeteriorationRates; }
            set { this.RaiseAndSetIfChanged(ref availablePitchDeteriorationRates, value, "AvailablePitchDeteriorationRates"); }
        }

        private StadiumState selectedStadiumState;
        internal StadiumState SelectedStadiumState
        {
            get { return selectedStadiumState; }
            set { this.RaiseAndSetIfChanged(ref selectedStadiumState, value, "SelectedStadiumState"); }
        }

        /// <summary>
        /// The national team and U21 selections share the one AvailableMatchesTypes list, so both
        /// combo boxes offer the same values.
        /// </summary>
        private StadiumMatches selectedNationalTeamMatchType;
        internal StadiumMatches SelectedNationalTeamMatchType
        {
            get { return selectedNationalTeamMatchType; }
            set { this.RaiseAndSetIfChanged(ref selectedNationalTeamMatchType, value, "SelectedNationalTeamMatchType"); }
        }

        private StadiumMatches selectedNationalU21TeamMatchType;
        internal StadiumMatches SelectedNationalU21TeamMatchType
        {
            get { return selectedNationalU21TeamMatchType; }
            set { this.RaiseAndSetIfChanged(ref selectedNationalU21TeamMatchType, value, "SelectedNationalU21TeamMatchType"); }
        }

        private PitchType selectedPitchType;
        internal PitchType SelectedPitchType
        {
            get { return selectedPitchType; }
            set { this.RaiseAndSetIfChanged(ref selectedPitchType, value, "SelectedPitchType"); }
        }

        private PitchDeteriorationRate selectedPitchDeteriorationRate;
        internal PitchDeteriorationRate SelectedPitchDeteriorationRate
        {
            get { return selectedPitchDeteriorationRate; }
            set { this.RaiseAndSetIfChanged(ref selectedPitchDeteriorationRate, value, "SelectedPitchDeteriorationRate"); }
        }
        #endregion

        /// <summary>
        /// The pending picks start as null, meaning no change. A non-null value overrides the
        /// stadium's own link for display and for the view commands, but it is not written back to
        /// the stadium by any code in this class.
        /// </summary>
        City newLocation;
        AbstractClub newOwner;
        Stadium newNearbyStadium;

        /// <summary>
        /// The stadium being edited. It is only read here, as the fallback whenever a pending field
        /// is null.
        /// </summary>
        readonly Stadium stadium;
        /// <summary>
        /// The constructor fills the combo lists before wiring the commands. No property values or
        /// display names are loaded in the constructor itself.
        /// </summary>
        internal InformationViewModel(Stadium stadium)
        {
            this.stadium = stadium;

            // Enum.GetValues returns an untyped Array, so Cast is needed before sorting. OrderBy
            // is lazy, and the sort runs again each time a binding enumerates the list.
            AvailableStadiumStates = Enum.GetValues(typeof(StadiumState)).Cast<StadiumState>().OrderBy(p => p);
            AvailableMatchesTypes = Enum.GetValues(typeof(StadiumMatches)).Cast<StadiumMatches>().OrderBy(p => p);
            AvailablePitchTypes = Enum.GetValues(typeof(PitchType)).Cast<PitchType>().OrderBy(p => p);
            AvailablePitchDeteriorationRates = Enum.GetValues(typeof(PitchDeteriorationRate)).Cast<PitchDeteriorationRate>().OrderBy(p => p);

            // ChangeObject receives the kind of item to search for and the handler that takes the
            // chosen result. Each command pairs a search type with the handler that expects that
            // object type.
            ChangeLocationCommand = new RelayCommand(() => ChangeObject(SearchItemType.Cities, ChangeLocation_Completed), true);
            ChangeOwnerCommand = new RelayCommand(() => ChangeObject(SearchItemType.Clubs, ChangeOwner_Completed), true);
            // The picker receives the current SeatColor as its starting value. Its callback
            // assigns the returned string straight to SeatColor, so no pending field is involved.
            ChangeSeatColorCommand = new RelayCommand(() => CacheHolder.DialogService.ShowColorPicker(SeatColor, (string newColor) => SeatColor = newColor), true);
            ChangeNearbyStadiumCommand = new RelayCommand(() => ChangeObject(SearchItemType.Stadiums, ChangeNearbyStadium_Completed), true);

            // The check and the argument evaluate the same fallback, so a click is raised only
            // when there is something to show. For example, with no pending city and a stadium
            // located in city X, X is raised. With neither, nothing is raised.
            ViewLocationCommand = new RelayCommand(() => { if ((newLocation ?? stadium.Location) != null) ClickEventHub.Raise(this, new ItemClickedEventArgs(newLocation ?? stadium.Location)); }, true);
            ViewOwnerCommand = new RelayCommand(() => { if ((newOwner ?? stadium.Owner) != null) ClickEventHub.Raise(this, new ItemClickedEventArgs(newOwner ?? stadium.Owner)); }, true);
            ViewNearbyStadiumCommand = new RelayCommand(() => { if ((newNearbyStadium ?? stadium.NearbyStadium) != null) ClickEventHub.Raise(this, new ItemClickedEventArgs(newNearbyStadium ?? stadium.NearbyStadium)); }, true);
        }

        #region ChangesOneItem
        /// <summary>
        /// A null result leaves the earlier pending pick and the shown name untouched.
        /// </summary>
        void ChangeOwner_Completed(SearchItemResultViewModel item)
        {
            if (item == null)
                return;

            // If the result's object is not a club, the as cast yields null. That clears any
            // earlier pending owner, and the name falls back to the stadium's current owner.
            newOwner = item.Object as AbstractClub ?? null;
            RefreshOwnerName();
        }

        void ChangeNearbyStadium_Completed(SearchItemResultViewModel item)
        {
            if (item == null)
                return;

            // A result that is not a Stadium clears the pending nearby stadium in the same way.
            // Nothing stops the user picking the stadium being edited.
            newNearbyStadium = item.Object as Stadium ?? null;
            RefreshNearbyStadiumName();
        }

        void ChangeLocation_Completed(SearchItemResultViewModel item)
        {
            if (item == null)
                return;

            // A result that is not a City clears the pending location, and LocationName reverts to
            // the stadium's own city.
            newLocation = item.Object as City ?? null;
            RefreshLocationName();
        }

        /// <summary>
        /// Sets the name in priority order: the pending pick, then the stadium's current owner,
        /// then an empty string. For example, if the stadium is owned by club A and club B is
        /// picked, OwnerName becomes B's name. If a later result is not a club, the name goes back
        /// to A's.
        /// </summary>
        void RefreshOwnerName()
        {
            if (newOwner != null)
                OwnerName = newOwner.Name;
            else
            {
                AbstractClub owner = stadium.Owner;
                // An empty string rather than null keeps bound text blank when the stadium has no
                // owner.
                OwnerName = owner != null ? owner.Name : string.Empty;
            }
        }

        /// <summary>
        /// Uses the same priority as RefreshOwnerName: the pending nearby stadium, then the
        /// stadium's own, then an empty string.
        /// </summary>
        void RefreshNearbyStadiumName()
        {
            if (newNearbyStadium != null)
                NearbyStadiumName = newNearbyStadium.Name;
            else
            {
                Stadium nearbyStadium = stadium.NearbyStadium;
                NearbyStadiumName = nearbyStadium != null ? nearbyStadium.Name : string.Empty;
            }
        }

        /// <summary>
        /// Uses the same priority for the location: the pending city, then the stadium's city, then
        /// an empty string when neither is set.
        /// </summary>
        void RefreshLocationName()
        {
            if (newLocation != null)
                LocationName = newLocation.Name;
            else
            {
                City location = stadium.Location;
                LocationName = location != null ? location.Name : string.Empty;
            }
        }
        #endregion
    }
}
