/*
 * Shows a player's current and potential rating for fourteen specific positions as bindable view
 * models, with left, central and right variants where a position has sides. LoadView has the
 * player's rating object refresh its rates from the player. It then finds each position's entry in
 * the player position rating list, keyed by PlayerPosition, and wraps the two numbers in a new
 * RateViewModel. That object is set on the matching property, which raises a change notification.
 * The general position list is not read here, and SaveViewChanges writes nothing back, returning
 * an empty string.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.Scout.Rates;
using Norvatec.Mvvm.Interfaces;
using System.Linq;

namespace Norvatec.Mvvm.ViewModels.Players
{
    internal class PlayerPositionRatingsViewModel : ViewModel, IGenericView, ISavableView
    {
        public PlayerPositionRatingsViewModel(Framework.GameObjects.Player player)
            : base(false)
        {
            this.player = player;
        }

        private RateViewModel goalkeeper;
        private RateViewModel defenderLeft;
        private RateViewModel defenderCentral;
        private RateViewModel defenderRight;
        private RateViewModel defensiveMidfielder;
        private RateViewModel wingBackLeft;
        private RateViewModel wingBackRight;
        private RateViewModel midfielderLeft;
        private RateViewModel midfielderCentral;
        private RateViewModel midfielderRight;
        private RateViewModel attackingMidfielderLeft;
        private RateViewModel attackingMidfielderCentral;
        private RateViewModel attackingMidfielderRight;
        private RateViewModel striker;
        /// <summary>
        /// Set once in the constructor and read on every LoadView, so each load reflects the
        /// player's rating state at that moment.
        /// </summary>
        private readonly Framework.GameObjects.Player player;


        public RateViewModel Goalkeeper
        {
            get => goalkeeper;
            set => this.RaiseAndSetIfChanged(ref goalkeeper, value);
        }
        /// <summary>
        /// Property order differs from field order and from LoadView's assignment order; each
        /// property raises its own notification, so the order only decides which notification goes
        /// out first.
        /// </summary>
        public RateViewModel DefenderCentral
        {
            get => defenderCentral;
            set => this.RaiseAndSetIfChanged(ref defenderCentral, value);
        }
        public RateViewModel DefenderLeft
        {
            get => defenderLeft;
            set => this.RaiseAndSetIfChanged(ref defenderLeft, value);
        }
        public RateViewModel DefenderRight
        {
            get => defenderRight;
            set => this.RaiseAndSetIfChanged(ref defenderRight, value);
        }
        public RateViewModel WingBackLeft
        {
            get => wingBackLeft;
            set => this.RaiseAndSetIfChanged(ref wingBackLeft, value);
        }
        public RateViewModel WingBackRight
        {
            get => wingBackRight;
            set => this.RaiseAndSetIfChanged(ref wingBackRight, value);
        }
        public RateViewModel DefensiveMidfielder
        {
            get => defensiveMidfielder;
            set => this.RaiseAndSetIfChanged(ref defensiveMidfielder, value);
        }
        public RateViewModel MidfielderCentral
        {
            get => midfielderCentral;
            set => this.RaiseAndSetIfChanged(ref midfielderCentral, value);
        }
        public RateViewModel MidfielderLeft
        {
            get => midfielderLeft;
            set => this.RaiseAndSetIfChanged(ref midfielderLeft, value);
        }
        public RateViewModel MidfielderRight
        {
            get => midfielderRight;
            set => this.RaiseAndSetIfChanged(ref midfielderRight, value);
        }
        public RateViewModel AttackingMidfielderRight
        {
            get => attackingMidfielderRight;
            set => this.RaiseAndSetIfChanged(ref attackingMidfielderRight, value);
        }
        public RateViewModel AttackingMidfielderCentral
        {
            get => attackingMidfielderCentral;
            set => this.RaiseAndSetIfChanged(ref attackingMidfielderCentral, value);
        }
        public RateViewModel AttackingMidfielderLeft
        {
            get => attackingMidfielderLeft;
            set => this.RaiseAndSetIfChanged(ref attackingMidfielderLeft, value);
        }
        public RateViewModel Striker
        {
            get => striker;
            set => this.RaiseAndSetIfChanged(ref striker, value);
        }

        public void LoadView()
        {
            // Runs before the lookups so they read the rating lists as they stand after this call
            // for the same player; moving it later would build the properties from the earlier
            // values.
            player.PlayerRating.RefreshRates(player);
            // Every one of the fourteen properties is reassigned on each load, with each setter
            // raising its notification independently of the others.
            Goalkeeper = GetGeneralPositionRating(PlayerPosition.Goalkeeper);
            DefenderLeft = GetGeneralPositionRating(PlayerPosition.DefenderLeft);
            DefenderCentral = GetGeneralPositionRating(PlayerPosition.DefenderCentral);
            DefenderRight = GetGeneralPositionRating(PlayerPosition.DefenderRight);
            DefensiveMidfielder = GetGeneralPositionRating(PlayerPosition.DefensiveMidfielder);
            WingBackLeft = GetGeneralPositionRating(PlayerPosition.WingBackLeft);
            WingBackRight = GetGeneralPositionRating(PlayerPosition.WingBackRight);
            MidfielderLeft = GetGeneralPositionRating(PlayerPosition.MidfielderLeft);
            MidfielderCentral = GetGeneralPositionRating(PlayerPosition.MidfielderCentral);
            MidfielderRight = GetGeneralPositionRating(PlayerPosition.MidfielderRight);
            AttackingMidfielderLeft = GetGeneralPositionRating(PlayerPosition.AttackingMidfielderLeft);
            AttackingMidfielderCentral = GetGeneralPositionRating(PlayerPosition.AttackingMidfielderCentral);
            AttackingMidfielderRight = GetGeneralPositionRating(PlayerPosition.AttackingMidfielderRight);
            Striker = GetGeneralPositionRating(PlayerPosition.Striker);
        }

        /// <summary>
        /// Display-only: returns an empty string and alters neither the player nor these
        /// properties.
        /// </summary>
        public string SaveViewChanges() => string.Empty;

        /// <summary>
        /// Reads the player position list keyed by PlayerPosition rather than the general position
        /// list, although it shares its name with the helper in the general positions view model.
        /// </summary>
        private RateViewModel GetGeneralPositionRating(PlayerPosition position)
        {
            // The first entry with a matching Position wins, so a later duplicate is ignored; with
            // no match FirstOrDefault yields the default value of the entry type.
            var rate = player.PlayerRating.PlayerPositionRatings.FirstOrDefault(x => x.Position == position);
            // A fresh RateViewModel per call means bound views get new objects after every load,
            // not updated values in the old ones.
            return new RateViewModel(rate.CurrentRate, rate.PotentialRate);
        }
    }
}
