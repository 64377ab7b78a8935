using Norvatec.Framework.GameObjects;

namespace Norvatec.Mvvm.ViewModels.Stadiums {
    public partial class StandViewModel {
        /// <summary>
        /// Wraps one stand of a stadium and loads its values. Only the four side stands (even
        /// indexes: bottom, left, top and right) can have a tunnel; the corners cannot.
        /// </summary>
        internal StandViewModel(StadiumStand stadiumStand) {
            this.stadiumStand = stadiumStand;
            CanHaveTunnel = stadiumStand != null && stadiumStand.StandIndex % 2 == 0;
            LoadView();
        }

        /// <summary>
        /// Copies the stand's capacity, decay and flags into the editable properties.
        /// </summary>
        public void LoadView() {
            if (this.stadiumStand == null) {
                return;
            }

            Capacity = this.stadiumStand.Capacity;
            Decay = this.stadiumStand.Decay;
            HasRoof = this.stadiumStand.HasRoof;
            HasSeats = this.stadiumStand.HasSeats;
            HasTunnel = this.stadiumStand.HasTunnel;
        }

        /// <summary>
        /// Writes the edited values back to the stand. A stand that cannot have a tunnel keeps its
        /// stored tunnel flag.
        /// </summary>
        public string SaveViewChanges() {
            if (this.stadiumStand == null) {
                return string.Empty;
            }

            this.stadiumStand.Capacity = Capacity;
            this.stadiumStand.Decay = Decay;
            this.stadiumStand.HasRoof = HasRoof;
            this.stadiumStand.HasSeats = HasSeats;
            if (CanHaveTunnel) {
                this.stadiumStand.HasTunnel = HasTunnel;
            }

            return string.Empty;
        }
    }
}
