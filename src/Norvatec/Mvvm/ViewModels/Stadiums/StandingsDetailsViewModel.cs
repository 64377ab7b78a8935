/*
 * Groups the eight stands of a stadium, four corners and four sides, into one view model and
 * exposes their combined Capacity. Capacity is derived on each read, and Stand_PropertyChanged
 * raises a Capacity notification whenever a subscribed stand reports a change, so a bound total
 * follows edits to the stands. UnregisterStandViewModelEvents detaches that handler from a stand
 * and ignores null.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Interfaces;

namespace Norvatec.Mvvm.ViewModels.Stadiums {
    public partial class StandingsDetailsViewModel : ViewModel, 
        IGenericView, 
        ISavableView {

        /// <summary>
        /// Kept from the constructor; the eight stand properties start null until assigned.
        /// </summary>
        private readonly StadiumDetails stadiumDetails;
        private StandViewModel topLeftCornerStand;
        private StandViewModel topRightCornerStand;
        private StandViewModel bottomLeftCornerStand;
        private StandViewModel bottomRightCornerStand;
        private StandViewModel topStand;
        private StandViewModel leftStand;
        private StandViewModel rightStand;
        private StandViewModel bottomStand;

        internal StandingsDetailsViewModel(StadiumDetails stadiumDetails) {
            this.stadiumDetails = stadiumDetails;
        }

        public StandViewModel TopLeftCornerStand {
            get => this.topLeftCornerStand;
            set => this.RaiseAndSetIfChanged(ref this.topLeftCornerStand, value);
        }

        public StandViewModel TopRightCornerStand {
            get => this.topRightCornerStand;
            set => RaiseAndSetIfChanged(ref this.topRightCornerStand, value);
        }

        public StandViewModel BottomLeftCornerStand {
            get => this.bottomLeftCornerStand;
            set => RaiseAndSetIfChanged(ref this.bottomLeftCornerStand, value);
        }

        public StandViewModel BottomRightCornerStand {
            get => this.bottomRightCornerStand;
            set => RaiseAndSetIfChanged(ref this.bottomRightCornerStand, value);
        }

        public StandViewModel TopStand {
            get => this.topStand;
            set => RaiseAndSetIfChanged(ref this.topStand, value);
        }

        public StandViewModel LeftStand {
            get => this.leftStand;
            set => RaiseAndSetIfChanged(ref this.leftStand, value);
        }

        public StandViewModel RightStand {
            get => this.rightStand;
            set => RaiseAndSetIfChanged(ref this.rightStand, value);
        }

        public StandViewModel BottomStand {
            get => this.bottomStand;
            set => RaiseAndSetIfChanged(ref this.bottomStand, value);
        }

        public int Capacity => GetAllStandsCapacity();

        private int GetAllStandsCapacity() {
            // Lifted nullable addition makes the whole sum null if any stand is null, so seven
            // stands of 1000 plus one null stand yields 0, not 7000.
            var capacity =
                this.TopLeftCornerStand?.Capacity +
                this.TopRightCornerStand?.Capacity +
                this.BottomLeftCornerStand?.Capacity +
                this.BottomRightCornerStand?.Capacity +
                this.TopStand?.Capacity +
                this.LeftStand?.Capacity +
                this.RightStand?.Capacity +
                this.BottomStand?.Capacity;

            return capacity ?? 0;
        }

        /// <summary>
        /// Tolerates null so it can be called on a stand slot that was never filled.
        /// </summary>
        private void UnregisterStandViewModelEvents(StandViewModel standViewModel) {
            if (standViewModel != null) {
                standViewModel.PropertyChanged -= Stand_PropertyChanged;
            }
        }

        /// <summary>
        /// Every property change from a stand raises Capacity, whatever the sender or property
        /// name.
        /// </summary>
        private void Stand_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
            RaisePropertyChanged("Capacity");
        }
    }
}
