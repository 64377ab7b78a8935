/*
 * Takes a snapshot of a player's current and potential ability, age, position ratings and six
 * groups of attribute ratings. The values are copied once, in the constructor, from the live
 * Player properties into plain in-memory records. Unlike the BaseObject classes, it has no address
 * or context. Later changes to the game state do not show up here, and changes made here are not
 * written back. The records store values in numbered slots, and only the constructor says which
 * attribute goes in which slot, so callers reading the snapshot must use that same numbering.
 */
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    internal class PlayerStatic
    {
        private short currentAbility;

        private short potentialAbility;

        private int age;

        private RatingSetB goalKeeperAttributes;

        private RatingSetD mentalAttributes;

        private RatingSetE physicalAttributes;

        private RatingSetC hiddenAttributes;

        private RatingSetA technicalAttributes;

        private RatingSetF personalityAttributes;

        private SByteRecord positions;

        /// <summary>
        /// player must not be null: its first use is player.CurrentAbility, which then throws
        /// NullReferenceException. Each record is created before any of its slots is filled. Every
        /// ValueNN assignment goes through a property getter and would fail on a null record.
        /// </summary>
        public PlayerStatic(Player player)
        {
            //
            // Initialize Positions
            //
            Positions = new SByteRecord();

            // The rating sets must be classes, not structs. Assigning a member through a property
            // getter, as in GoalKeeperAttributes.Value01 = ..., compiles only for reference types.
            // So the getters hand out the stored object, and callers can change its slots in
            // place.
            this.GoalKeeperAttributes = new RatingSetB();
            this.HiddenAttributes = new RatingSetC();
            this.MentalAttributes = new RatingSetD();
            this.PersonalityAttributes = new RatingSetF();

            PhysicalAttributes = new RatingSetE();
            TechnicalAttributes = new RatingSetA();
            CA = player.CurrentAbility;
            PA = player.PotentialAbility;

            Age = player.Age;
            // Fifteen position ratings go into slots Value1 to Value15, in this order: sweeper,
            // goalkeeper, striker, three attacking midfield, three defender, defensive midfielder,
            // three midfield and two wing-back ratings. These slot names have no leading zero,
            // unlike those of the rating sets.
            Positions.Value1 = player.Positions.Sweeper;
            Positions.Value2 = player.Positions.Goalkeeper;
            Positions.Value3 = player.Positions.Striker;

            Positions.Value4 = player.Positions.AttackingMidCentral;
            Positions.Value5 = player.Positions.AttackingMidLeft;
            Positions.Value6 = player.Positions.AttackingMidRight;
            Positions.Value7 = player.Positions.DefenderCentral;

            Positions.Value8 = player.Positions.DefenderLeft;
            Positions.Value9 = player.Positions.DefenderRight;
            Positions.Value10 = player.Positions.DefensiveMidfielder;
            Positions.Value11 = player.Positions.MidfielderCentral;

            Positions.Value12 = player.Positions.MidfielderLeft;
            Positions.Value13 = player.Positions.MidfielderRight;
            Positions.Value14 = player.Positions.WingBackLeft;
            Positions.Value15 = player.Positions.WingBackRight;

            // Goalkeeping: eleven slots, Value01 to Value11, in the order declared in
            // GoalKeeperAttributes.
            GoalKeeperAttributes.Value01 = player.GoalKeeperAttributes.AerialAbility;
            GoalKeeperAttributes.Value02 = player.GoalKeeperAttributes.CommandOfArea;
            GoalKeeperAttributes.Value03 = player.GoalKeeperAttributes.Communication;
            GoalKeeperAttributes.Value04 = player.GoalKeeperAttributes.Eccentricity;

            GoalKeeperAttributes.Value05 = player.GoalKeeperAttributes.Handling;
            GoalKeeperAttributes.Value06 = player.GoalKeeperAttributes.Kicking;
            GoalKeeperAttributes.Value07 = player.GoalKeeperAttributes.OneOnOnes;
            GoalKeeperAttributes.Value08 = player.GoalKeeperAttributes.Reflexes;

            GoalKeeperAttributes.Value09 = player.GoalKeeperAttributes.RushingOut;
            GoalKeeperAttributes.Value10 = player.GoalKeeperAttributes.TendencyToPunch;
            GoalKeeperAttributes.Value11 = player.GoalKeeperAttributes.Throwing;
            // Technical: fourteen slots, from Corners as Value01 to Technique as Value14.
            TechnicalAttributes.Value01 = player.TechnicalAttributes.Corners;

            this.TechnicalAttributes.Value02 = player.TechnicalAttributes.Crossing;
            TechnicalAttributes.Value03 = player.TechnicalAttributes.Dribbling;
            this.TechnicalAttributes.Value04 = player.TechnicalAttributes.Finishing;
            this.TechnicalAttributes.Value05 = player.TechnicalAttributes.FirstTouch;

            this.TechnicalAttributes.Value06 = player.TechnicalAttributes.Freekicks;
            TechnicalAttributes.Value07 = player.TechnicalAttributes.Heading;
            TechnicalAttributes.Value08 = player.TechnicalAttributes.LongShots;
            TechnicalAttributes.Value09 = player.TechnicalAttributes.Longthrows;

            TechnicalAttributes.Value10 = player.TechnicalAttributes.Marking;
            TechnicalAttributes.Value11 = player.TechnicalAttributes.Passing;
            TechnicalAttributes.Value12 = player.TechnicalAttributes.PenaltyTaking;
            TechnicalAttributes.Value13 = player.TechnicalAttributes.Tackling;

            this.TechnicalAttributes.Value14 = player.TechnicalAttributes.Technique;
            // Hidden: five slots, Consistency as Value01 through Versatility as Value05.
            HiddenAttributes.Value01 = player.HiddenAttributes.Consistency;
            HiddenAttributes.Value02 = player.HiddenAttributes.Dirtiness;
            this.HiddenAttributes.Value03 = player.HiddenAttributes.ImportantMatches;

            HiddenAttributes.Value04 = player.HiddenAttributes.InjuryProness;
            HiddenAttributes.Value05 = player.HiddenAttributes.Versatility;
            // Mental: fourteen slots, with Vision as Value06 between Concentration and Decisions,
            // as declared in MentalAttributes.
            MentalAttributes.Value01 = player.MentalAttributes.Aggression;
            MentalAttributes.Value02 = player.MentalAttributes.Anticipation;

            MentalAttributes.Value03 = player.MentalAttributes.Bravery;
            MentalAttributes.Value04 = player.MentalAttributes.Composure;
            MentalAttributes.Value05 = player.MentalAttributes.Concentration;
            MentalAttributes.Value06 = player.MentalAttributes.Vision;

            MentalAttributes.Value07 = player.MentalAttributes.Decisions;
            MentalAttributes.Value08 = player.MentalAttributes.Determination;
            MentalAttributes.Value09 = player.MentalAttributes.Flair;
            MentalAttributes.Value10 = player.MentalAttributes.Leadership;

            MentalAttributes.Value11 = player.MentalAttributes.OffTheBall;
            MentalAttributes.Value12 = player.MentalAttributes.Positioning;
            MentalAttributes.Value13 = player.MentalAttributes.Teamwork;
            MentalAttributes.Value14 = player.MentalAttributes.Workrate;

            // Physical: ten slots in alphabetical order, so LeftFoot is Value05 and RightFoot is
            // Value08.
            PhysicalAttributes.Value01 = player.PhysicalAttributes.Acceleration;
            PhysicalAttributes.Value02 = player.PhysicalAttributes.Agility;
            PhysicalAttributes.Value03 = player.PhysicalAttributes.Balance;
            PhysicalAttributes.Value04 = player.PhysicalAttributes.Jumping;

            PhysicalAttributes.Value05 = player.PhysicalAttributes.LeftFoot;
            PhysicalAttributes.Value06 = player.PhysicalAttributes.NaturalFitness;
            PhysicalAttributes.Value07 = player.PhysicalAttributes.Pace;
            PhysicalAttributes.Value08 = player.PhysicalAttributes.RightFoot;

            PhysicalAttributes.Value09 = player.PhysicalAttributes.Stamina;
            PhysicalAttributes.Value10 = player.PhysicalAttributes.Strength;
            PersonalityAttributes.Value01 = player.PersonalityAttributes.Adaptability;
            PersonalityAttributes.Value02 = player.PersonalityAttributes.Ambition;

            // Controversy goes to Value08 even though it is assigned third, and Loyalty through
            // Temperament take Value03 to Value07. Read each personality rating's slot from its
            // index, not from the line order.
            PersonalityAttributes.Value08 = player.PersonalityAttributes.Controversy;
            PersonalityAttributes.Value03 = player.PersonalityAttributes.Loyalty;
            PersonalityAttributes.Value04 = player.PersonalityAttributes.Pressure;
            PersonalityAttributes.Value05 = player.PersonalityAttributes.Professional;

            PersonalityAttributes.Value06 = player.PersonalityAttributes.Sportsmanship;
            PersonalityAttributes.Value07 = player.PersonalityAttributes.Temperament;
        }

        /// <summary>
        /// Current ability as read from the player at construction; a plain field with no range
        /// check on later sets.
        /// </summary>
        public short CA
        {
            get
            {
                return this.currentAbility;
            }
            set
            {
                this.currentAbility = value;
            }
        }

        /// <summary>
        /// Potential ability as read from the player at construction; like CA, it is stored without
        /// checks.
        /// </summary>
        public short PA
        {
            get
            {
                return this.potentialAbility;
            }
            set
            {
                this.potentialAbility = value;
            }
        }

        public int Age
        {
            get
            {
                return this.age;
            }
            set
            {
                this.age = value;
            }
        }

        /// <summary>
        /// Assigning a new set swaps the reference, and the values copied in the constructor are
        /// then gone from this snapshot.
        /// </summary>
        public RatingSetB GoalKeeperAttributes
        {
            get
            {
                return this.goalKeeperAttributes;
            }
            set
            {
                this.goalKeeperAttributes = value;
            }
        }

        public RatingSetD MentalAttributes
        {
            get
            {
                return this.mentalAttributes;
            }
            set
            {
                this.mentalAttributes = value;
            }
        }

        public RatingSetE PhysicalAttributes
        {
            get
            {
                return this.physicalAttributes;
            }
            set
            {
                this.physicalAttributes = value;
            }
        }

        public RatingSetC HiddenAttributes
        {
            get
            {
                return this.hiddenAttributes;
            }
            set
            {
                this.hiddenAttributes = value;
            }
        }

        public RatingSetA TechnicalAttributes
        {
            get
            {
                return this.technicalAttributes;
            }
            set
            {
                this.technicalAttributes = value;
            }
        }

        public RatingSetF PersonalityAttributes
        {
            get
            {
                return this.personalityAttributes;
            }
            set
            {
                this.personalityAttributes = value;
            }
        }

        /// <summary>
        /// Like the rating sets, the getter returns the stored record itself, so slot edits made
        /// through it change this snapshot.
        /// </summary>
        public SByteRecord Positions
        {
            get
            {
                return this.positions;
            }
            set
            {
                this.positions = value;
            }
        }
    }
}
