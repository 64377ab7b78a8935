/*
 * Holds the editable state of one club sponsor (its type, amount and end date) plus the list of
 * sponsor types to choose from. The constructor stores the Sponsor, exposed read-only through the
 * Sponsor property, and fills the type list from every SponsorType value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Norvatec.Framework.GameObjects;

namespace Norvatec.Mvvm.ViewModels.Clubs
{
    partial class SponsorViewModel : ViewModel, Interfaces.IGenericView, Interfaces.ISavableView
    {
        private IEnumerable<SponsorType> sponsorTypesList;
        private SponsorType selectedSponsorType;
        private long value;
        private DateTime endDate;
        private readonly Sponsor sponsor;

        public SponsorViewModel(Sponsor sponsor)
        {
            this.sponsor = sponsor;

            // Enum.GetValues returns the values sorted by underlying value, which sets the order
            // the view offers.
            SponsorTypesList = Enum.GetValues(typeof(SponsorType)).Cast<SponsorType>();
        }

        public IEnumerable<SponsorType> SponsorTypesList
        {
            get { return sponsorTypesList; }
            set { RaiseAndSetIfChanged(ref sponsorTypesList, value, nameof(SponsorTypesList)); }
        }
        public SponsorType SelectedSponsorType
        {
            get { return selectedSponsorType; }
            set { RaiseAndSetIfChanged(ref selectedSponsorType, value, nameof(SelectedSponsorType)); }
        }
        public long Value
        {
            get { return value; }
            // this.value names the field because the setter's implicit value parameter shadows it;
            // without it the helper would target the parameter and the field would stay unchanged.
            set { RaiseAndSetIfChanged(ref this.value, value, nameof(Value)); }
        }
        public DateTime EndDate
        {
            get { return endDate; }
            set { RaiseAndSetIfChanged(ref endDate, value, nameof(EndDate)); }
        }

        public Sponsor Sponsor
        {
            get { return sponsor; }
        }
    }
}
