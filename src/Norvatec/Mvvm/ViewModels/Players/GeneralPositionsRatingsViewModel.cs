/*
 * Shows a player's current and potential rating for ten general positions as bindable view models.
 * LoadView first has the player's rating object refresh its rates from the player. For each
 * position it then takes that position's entry from the general position rating list and wraps its
 * two numbers in a new RateViewModel. That object is assigned to the matching property, whose
 * setter raises a change notification. SaveViewChanges writes nothing back and returns an empty
 * string.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.Scout.Rates;
using Norvatec.Mvvm.Interfaces;
using System.Linq;

namespace Norvatec.Mvvm.ViewModels.Players
{
    internal class GeneralPositionsRatingsViewModel : ViewModel, IGenericView, ISavableView
    {
        public GeneralPositionsRatingsViewModel(Framework.GameObjects.Player player)
            : base(false)
        {
            this.player = player;
        }

        private RateViewModel goalkeeper;
        private RateViewModel defenderCentral;
        private RateViewModel fullBack;
        private RateViewModel wingBack;
        private RateViewModel defensiveMidfielder;
        private RateViewModel midfielderCentral;
        private RateViewModel wideMidfielder;
        private RateViewModel attackingMidfielderCentral;
        private RateViewModel winger;
        private RateViewModel striker;
        /// <summary>
        /// Set once by the constructor and read again on every LoadView, so each load reflects the
        /// player's rating state at that moment.
        /// </summary>
        private readonly Framework.GameObjects.Player player;


        public RateViewModel Goalkeeper
        {
            get => goalkeeper;
            set => this.RaiseAndSetIfChanged(ref goalkeeper, value);
        }
        public RateViewModel DefenderCentral
        {
            get => defenderCentral;
            set => this.RaiseAndSetIfChanged(ref defenderCentral, value);
        }
        public RateViewModel FullBack
        {
            get => fullBack;
            set => this.RaiseAndSetIfChanged(ref fullBack, value);
        }
        public RateViewModel WingBack
        {
            get => wingBack;
            set => this.RaiseAndSetIfChanged(ref wingBack, value);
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
        public RateViewModel WideMidfielder
        {
            get => wideMidfielder;
            set => this.RaiseAndSetIfChanged(ref wideMidfielder, value);
        }
        public RateViewModel AttackingMidfielderCentral
        {
            get => attackingMidfielderCentral;
            set => this.RaiseAndSetIfChanged(ref attackingMidfielderCentral, value);
        }
        public RateViewModel Winger
        {
            get => winger;
            set => this.RaiseAndSetIfChanged(ref winger, value);
        }
        public RateViewModel Striker
        {
            get => striker;
            set => this.RaiseAndSetIfChanged(ref striker, value);
        }

        public void LoadView()
        {
            // Runs before the lookups below so they read the rating lists as they stand after this
            // call for the same player; moving it after them would build the properties from the
            // earlier values.
            player.PlayerRating.RefreshRates(player);
            Goalkeeper = GetGeneralPositionRating(PlayerGeneralPosition.Goalkeeper);
            DefenderCentral = GetGeneralPositionRating(PlayerGeneralPosition.DefenderCentral);
            FullBack = GetGeneralPositionRating(PlayerGeneralPosition.FullBack);
            WingBack = GetGeneralPositionRating(PlayerGeneralPosition.WingBack);
            DefensiveMidfielder = GetGeneralPositionRating(PlayerGeneralPosition.DefensiveMidfielder);
            MidfielderCentral = GetGeneralPositionRating(PlayerGeneralPosition.MidfielderCentral);
            WideMidfielder = GetGeneralPositionRating(PlayerGeneralPosition.WideMidfielder);
            AttackingMidfielderCentral = GetGeneralPositionRating(PlayerGeneralPosition.AttackingMidfielderCentral);
            Winger = GetGeneralPositionRating(PlayerGeneralPosition.Winger);
            Striker = GetGeneralPositionRating(PlayerGeneralPosition.Striker);
        }

        /// <summary>
        /// These ratings are display-only here, so saving returns an empty string and changes
        /// neither the player nor the properties.
        /// </summary>
        public string SaveViewChanges() => string.Empty;

        private RateViewModel GetGeneralPositionRating(PlayerGeneralPosition position)
        {
            // Takes the first entry whose Position matches, so a later duplicate for the same
            // position is ignored; with no match FirstOrDefault yields the default value of the
            // entry type.
            var rate = player.PlayerRating.GeneralPositionRatings.FirstOrDefault(x => x.Position == position);
            // Builds a fresh instance on every call, so after each LoadView a bound view receives
            // new objects rather than updated values inside the old ones.
            return new RateViewModel(rate.CurrentRate, rate.PotentialRate);
        }
    }
}
