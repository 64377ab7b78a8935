/*
 * Tabbed view model for one stadium page: it always creates the information tab, and creates the
 * standings details and capacity changes tabs only when the stadium has data for them.
 * HasStandingsDetails and HasCapacityChanges let the view tell which optional tabs exist.
 */
using System.Linq;
using Norvatec.Mvvm.ViewModels;
using Norvatec.Framework.GameObjects;

namespace Norvatec.Mvvm.ViewModels.Stadiums
{
    public class StadiumPageViewModel : TabbedViewModel
    {
        private InformationViewModel informationViewModel;
        private StandingsDetailsViewModel standingsDetailsViewModel;
        private CapacityChangesViewModel capacityChangesViewModel;

        internal StadiumPageViewModel(Stadium stadium)
        {
            this.Information = new InformationViewModel(stadium);

            var stadiumDetails = stadium.StadiumDetails;
            // With no details the property stays null and HasStandingsDetails reads false.
            if (stadiumDetails != null)
            {
                this.StandingsDetails = new StandingsDetailsViewModel(stadiumDetails);
            }

            // Any throws on a null sequence, so CapacityChanges must be non-null here; an empty
            // one leaves the tab null.
            if (stadium.CapacityChanges.Any())
            {
                this.CapacityChanges = new CapacityChangesViewModel(stadium);
            }
        }

        public InformationViewModel Information
        {
            get => this.informationViewModel;
            set => this.RaiseAndSetIfChanged(ref this.informationViewModel, value);
        }

        public StandingsDetailsViewModel StandingsDetails
        {
            get => this.standingsDetailsViewModel;
            set => this.RaiseAndSetIfChanged(ref this.standingsDetailsViewModel, value);
        }

        public CapacityChangesViewModel CapacityChanges
        {
            get => this.capacityChangesViewModel;
            set => this.RaiseAndSetIfChanged(ref this.capacityChangesViewModel, value);
        }

        public bool HasStandingsDetails => this.StandingsDetails != null;

        public bool HasCapacityChanges => this.CapacityChanges != null;
    }
}
