/*
 * Presents one affiliation between the given club and another club for editing, exposing its type,
 * start date, yearly fee and benefits as properties that raise change notifications. Two commands
 * each open a club search dialog. When the dialog returns a Club, that club is held as a pending
 * new parent or feeder, and the displayed names are worked out again. UpdateAffiliatedClubDetails
 * uses these pending clubs ahead of the affiliation's stored ones, and it shows as "affiliated"
 * whichever side is not the owning club.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Enums.Search;
using Norvatec.Mvvm.ViewModels.Search;

namespace Norvatec.Mvvm.ViewModels.Clubs
{
    partial class AffiliationItemViewModel : ViewModel
    {
        private readonly Club club;
        private readonly Affiliation affiliation;

        public AffiliationItemViewModel(Club club, Affiliation affiliation)
        {
            this.club = club;
            this.affiliation = affiliation;
            // The field is assigned directly, so no change notification fires during construction.
            // OrderBy is lazy, so the enum values are sorted again on each enumeration.
            availableTypes = Enum.GetValues(typeof(AffiliationType)).Cast<AffiliationType>().OrderBy(p => p);
            // Creates one benefit view model per Benefits value. ToList materialises them so
            // bindings keep seeing the same instances rather than new ones on each read.
            Benefits = Enum.GetValues(typeof(Benefits)).Cast<Benefits>().Select(p => new AffiliationBenefitViewModel(p)).ToList();
            ChangeParentClubCommand = new RelayCommand(ChangeParentClub, true);
            ChangeFeederClubCommand = new RelayCommand(ChangeFeederClub, true);
            // Runs last, once the type list, benefits and commands are already in place.
            LoadView();
        }

        public ICommand ChangeParentClubCommand { get; private set; }

        public ICommand ChangeFeederClubCommand { get; private set; }

        public IEnumerable<AffiliationType> AvailableTypes
        {
            get => availableTypes;
            set => RaiseAndSetIfChanged(ref availableTypes, value);
        }
        public IEnumerable<AffiliationBenefitViewModel> Benefits
        {
            get => benefits;
            private set => RaiseAndSetIfChanged(ref benefits, value);
        }

        public string AffiliatedClub
        {
            get => affiliatedClubName;
            private set => RaiseAndSetIfChanged(ref affiliatedClubName, value);
        }

        public int AffiliatedClubNationId
        {
            get => affiliatedClubNationId;
            private set => RaiseAndSetIfChanged(ref affiliatedClubNationId, value);
        }

        public string ParentClub
        {
            get => parentClubName;
            private set => RaiseAndSetIfChanged(ref parentClubName, value);
        }

        public string FeederClub
        {
            get => feederClubName;
            private set => RaiseAndSetIfChanged(ref feederClubName, value);
        }

        public DateTime StartDate
        {
            get => startDate;
            set => RaiseAndSetIfChanged(ref startDate, value);
        }

        public long YearlyFee
        {
            get => yearlyFee;
            set => RaiseAndSetIfChanged(ref yearlyFee, value);
        }

        public AffiliationType AffiliationType
        {
            get => affiliationType;
            set => RaiseAndSetIfChanged(ref affiliationType, value);
        }

        /// <summary>
        /// Picks the side of the affiliation that is not this club. For example, with club ID 7,
        /// parent 7 and feeder 12, the feeder's name and nation are shown. If the club was the
        /// parent and a search replaced the parent with club 30, the IDs no longer match, so the
        /// else branch shows club 30 instead.
        /// </summary>
        private void UpdateAffiliatedClubDetails()
        {
            var parentClub = newParentClub ?? affiliation.ParentClub;
            var feederClub = newFeederClub ?? affiliation.FeederClub;

            ParentClub = parentClub.Name;
            FeederClub = feederClub.Name;

            Club affiliatedClub;
            if (club.ID == parentClub.ID)
            {
                affiliatedClub = feederClub;
                // Reads back the name just assigned above, so both properties hold the same
                // string.
                AffiliatedClub = FeederClub;
            }
            else
            {
                affiliatedClub = parentClub;
                AffiliatedClub = ParentClub;
            }
            AffiliatedClubNationId = affiliatedClub.Nation.ID;
        }

        private void ChangeParentClub()
        {
            var searchViewModel = new SearchItemsViewModel(club?.Context, SearchItemType.Clubs)
            {
                Title = LanguageText.GetText("/MainWindow/Affiliations/EditAffiliation/ChangeParent/@Name"),
                Description = LanguageText.GetText("/MainWindow/Affiliations/EditAffiliation/SearchClubMessage/@Name")
            };
            CacheHolder.DialogService.ShowSearchItemsDialog(searchViewModel, ChangeParentClub_Completed, null);
        }

        /// <summary>
        /// A null result means the search produced nothing. A result whose object is not a Club is
        /// ignored, which leaves the pending choice unchanged.
        /// </summary>
        private void ChangeParentClub_Completed(SearchItemResultViewModel item)
        {
            if (item == null)
                return;

            if (!(item.Object is Club newClub))
                return;

            newParentClub = newClub;
            UpdateAffiliatedClubDetails();
        }

        /// <summary>
        /// Same flow as ChangeParentClub, but the result goes to the feeder side.
        /// </summary>
        private void ChangeFeederClub()
        {
            var searchViewModel = new SearchItemsViewModel(club?.Context, SearchItemType.Clubs)
            {
                Title = LanguageText.GetText("/MainWindow/Affiliations/EditAffiliation/ChangeFeeder/@Name"),
                Description = LanguageText.GetText("/MainWindow/Affiliations/EditAffiliation/SearchClubMessage/@Name")
            };
            CacheHolder.DialogService.ShowSearchItemsDialog(searchViewModel, ChangeFeederClub_Completed, null);
        }

        private void ChangeFeederClub_Completed(SearchItemResultViewModel item)
        {
            if (item == null)
                return;

            if (!(item.Object is Club newClub))
                return;

            newFeederClub = newClub;
            UpdateAffiliatedClubDetails();
        }

        /// <summary>
        /// These stay null until a search picks a club. While null, the affiliation's stored parent
        /// or feeder is used.
        /// </summary>
        private Club newParentClub;
        private Club newFeederClub;


        private AffiliationType affiliationType;
        private string affiliatedClubName;
        private int affiliatedClubNationId;
        private string parentClubName;
        private string feederClubName;
        private DateTime startDate;
        private long yearlyFee;
        private IEnumerable<AffiliationType> availableTypes;
        private IEnumerable<AffiliationBenefitViewModel> benefits;
    }
}
