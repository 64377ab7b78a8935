/*
 * Holds the editable state of one stadium stand, its capacity, decay, roof, seats and tunnel, as
 * properties that raise change notification when set to a new value.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.GameObjects.Enums;

namespace Norvatec.Mvvm.ViewModels.Stadiums {
    public partial class StandViewModel : ViewModel {
        private readonly StadiumStand stadiumStand;

        private int capacity;
        /// <summary>
        /// A byte, so decay ranges from 0 to 255.
        /// </summary>
        private byte decay;
        private bool hasRoof;
        private bool hasSeats;
        private bool hasTunnel;

        /// <summary>
        /// Get-only, so it is fixed at construction, unlike HasTunnel, which has a setter.
        /// </summary>
        public bool CanHaveTunnel { get; }

        public int Capacity {
            get => this.capacity;
            set => RaiseAndSetIfChanged(ref this.capacity, value);
        }

        public byte Decay {
            get => this.decay;
            set => RaiseAndSetIfChanged(ref this.decay, value);
        }

        public bool HasRoof {
            get => this.hasRoof;
            set => RaiseAndSetIfChanged(ref this.hasRoof, value);
        }

        public bool HasSeats {
            get => this.hasSeats;
            set => RaiseAndSetIfChanged(ref this.hasSeats, value);
        }

        public bool HasTunnel {
            get => this.hasTunnel;
            set => RaiseAndSetIfChanged(ref this.hasTunnel, value);
        }
    }
}
