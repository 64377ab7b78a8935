/*
 * Holds a rating for each of fifteen pitch positions as sbyte fields behind properties that go
 * through RaiseAndSetIfChanged, and writes them back to the player on save. The constructor only
 * stores the player, so the ratings keep their default of 0 until assigned. SaveViewChanges copies
 * every property onto the object returned by player.Positions and always returns string.Empty.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Interfaces;

namespace Norvatec.Mvvm.ViewModels.Players
{
    internal partial class PositionsViewModel : ViewModel, IGenericView, ISavableView
    {
        /// <summary>
        /// Backing fields for the position properties; sbyte limits each rating to -128 through
        /// 127, and nothing in this class narrows that range further.
        /// </summary>
        private sbyte goalkeeper;
        private sbyte sweeper;
        private sbyte defenderCentral;
        private sbyte defenderLeft;
        private sbyte defenderRight;
        private sbyte wingBackLeft;
        private sbyte wingBackRight;
        private sbyte defensiveMidfielder;
        private sbyte midfielderCentral;
        private sbyte midfielderLeft;
        private sbyte midfielderRight;
        private sbyte attackingMidCentral;
        private sbyte attackingMidLeft;
        private sbyte attackingMidRight;
        private sbyte striker;

        /// <summary>
        /// The player whose Positions object receives the ratings when SaveViewChanges runs; it is
        /// set once in the constructor and never replaced.
        /// </summary>
        private readonly Player player;

        /// <summary>
        /// Only stores the player; no rating is copied from player.Positions in this constructor.
        /// </summary>
        public PositionsViewModel(Player player)
        {
            this.player = player;
        }

        /// <summary>
        /// Each setter passes its backing field by ref to RaiseAndSetIfChanged, the same pattern
        /// used by all fifteen position properties.
        /// </summary>
        public sbyte Goalkeeper
        {
            get => goalkeeper;
            set => RaiseAndSetIfChanged(ref goalkeeper, value);
        }

        public sbyte Sweeper
        {
            get => sweeper;
            set => RaiseAndSetIfChanged(ref sweeper, value);
        }

        public sbyte DefenderCentral
        {
            get => defenderCentral;
            set => RaiseAndSetIfChanged(ref defenderCentral, value);
        }

        public sbyte DefenderLeft
        {
            get => defenderLeft;
            set => RaiseAndSetIfChanged(ref defenderLeft, value);
        }

        public sbyte DefenderRight
        {
            get => defenderRight;
            set => RaiseAndSetIfChanged(ref defenderRight, value);
        }

        public sbyte WingBackLeft
        {
            get => wingBackLeft;
            set => RaiseAndSetIfChanged(ref wingBackLeft, value);
        }

        public sbyte WingBackRight
        {
            get => wingBackRight;
            set => RaiseAndSetIfChanged(ref wingBackRight, value);
        }

        public sbyte DefensiveMidfielder
        {
            get => defensiveMidfielder;
            set => RaiseAndSetIfChanged(ref defensiveMidfielder, value);
        }

        public sbyte MidfielderCentral
        {
            get => midfielderCentral;
            set => RaiseAndSetIfChanged(ref midfielderCentral, value);
        }

        public sbyte MidfielderLeft
        {
            get => midfielderLeft;
            set => RaiseAndSetIfChanged(ref midfielderLeft, value);
        }

        public sbyte MidfielderRight
        {
            get => midfielderRight;
            set => RaiseAndSetIfChanged(ref midfielderRight, value);
        }

        public sbyte AttackingMidCentral
        {
            get => attackingMidCentral;
            set => RaiseAndSetIfChanged(ref attackingMidCentral, value);
        }

        public sbyte AttackingMidLeft
        {
            get => attackingMidLeft;
            set => RaiseAndSetIfChanged(ref attackingMidLeft, value);
        }

        public sbyte AttackingMidRight
        {
            get => attackingMidRight;
            set => RaiseAndSetIfChanged(ref attackingMidRight, value);
        }

        public sbyte Striker
        {
            get => striker;
            set => RaiseAndSetIfChanged(ref striker, value);
        }

        /// <summary>
        /// All fifteen ratings are written, not only those that changed, so a rating still at 0 in
        /// this view replaces whatever the player held for that position.
        /// </summary>
        public string SaveViewChanges()
        {
            // player.Positions is read once into a local and all fifteen writes go through that
            // reference. The order of the writes differs from the field order, but each position
            // is written exactly once.
            var playerPositions = player.Positions;
            playerPositions.Goalkeeper = Goalkeeper;
            playerPositions.Sweeper = Sweeper;
            playerPositions.Striker = Striker;
            playerPositions.AttackingMidCentral = AttackingMidCentral;
            playerPositions.AttackingMidLeft = AttackingMidLeft;
            playerPositions.AttackingMidRight = AttackingMidRight;
            playerPositions.DefenderCentral = DefenderCentral;
            playerPositions.DefenderLeft = DefenderLeft;
            playerPositions.DefenderRight = DefenderRight;
            playerPositions.DefensiveMidfielder = DefensiveMidfielder;
            playerPositions.MidfielderCentral = MidfielderCentral;
            playerPositions.MidfielderLeft = MidfielderLeft;
            playerPositions.MidfielderRight = MidfielderRight;
            playerPositions.WingBackLeft = WingBackLeft;
            playerPositions.WingBackRight = WingBackRight;

            // No message text is returned, unlike PreferredMovesViewModel, which returns a
            // translated save message.
            return string.Empty;
        }
    }
}
