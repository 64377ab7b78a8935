/*
 * Builds a table of default numbers for each general player position, held in one dictionary keyed
 * by PlayerGeneralPosition. The constructor first puts a new RcaAttributes under every distinct
 * enum value. It then calls ten private setters, each overwriting the technical, mental and
 * physical values plus WeakerFoot for one position. Only the goalkeeper setter also fills
 * GoalKeeperAttributes. The setters index the dictionary directly, so they depend on that seeding
 * loop having already run. After construction, callers read the table through Attributes, and both
 * the dictionary and the objects it stores stay writable.
 */
using System;
using System.Collections.Generic;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.Scout.Attributes.RCA;

namespace Norvatec.Framework.Scout.Settings.Defaults
{
    /// <summary>
    /// With no access modifier, this top-level class is internal to its assembly. All work happens
    /// in the constructor, and an instance holds nothing but the finished table. Every instance
    /// builds its own dictionary and its own RcaAttributes objects, so changing values on one
    /// instance does not alter another's.
    /// </summary>
    class DefaultRcaSettings
    {
        /// <summary>
        /// The private setter stops callers from replacing the dictionary, but not from adding,
        /// removing or overwriting entries, or from changing values inside a stored RcaAttributes.
        /// Reading a key that was never added throws KeyNotFoundException. Once the constructor has
        /// finished, every distinct PlayerGeneralPosition value is present, so any defined enum
        /// value can be used as an index.
        /// </summary>
        public Dictionary<PlayerGeneralPosition, RcaAttributes> Attributes { get; private set; }

        /// <summary>
        /// The seeding loop must finish before any setter runs. Each setter reads through the []
        /// getter, which throws KeyNotFoundException for a missing key instead of creating one. The
        /// ten setter calls touch disjoint keys, so their relative order does not change the table.
        /// A position that no setter handles keeps whatever a freshly constructed RcaAttributes
        /// holds.
        /// </summary>
        public DefaultRcaSettings()
        {
            Attributes = new Dictionary<PlayerGeneralPosition, RcaAttributes>();
            // Enum.GetValues lists one entry per named member, so two names sharing an underlying
            // value would yield that value twice. Distinct drops the repeat. The ContainsKey check
            // keeps Dictionary.Add from throwing ArgumentException if a duplicate still reached
            // it. Example: with members A = 0 and B = 0, GetValues returns 0 twice, Distinct keeps
            // one, and one entry is added. Each key gets its own new RcaAttributes, so a change to
            // one position never shows up in another.
            foreach (PlayerGeneralPosition position in Enum.GetValues<PlayerGeneralPosition>().Distinct())
                if (!Attributes.ContainsKey(position))
                    Attributes.Add(position, new RcaAttributes());

            // The goalkeeper setter runs first, but it writes only the Goalkeeper entry. Moving it
            // elsewhere in this sequence would give the same table.
            SetDefaultForGK();
            SetDefaultStriker();
            SetDefaultAttackingMidfielderCentral();
            SetDefaultMidfielderCentral();
            SetDefaultWideMidfielder();
            SetDefaultDefensiveMidfielder();
            SetDefaultWinger();
            SetDefaultWingBack();
            SetDefaultDefenderCentral();
            SetDefaultFullBack();

        }

        /// <summary>
        /// Overwrites the 37 shared properties of the Striker entry and leaves its
        /// GoalKeeperAttributes as the new RcaAttributes created them. Acceleration at 10 is the
        /// largest value here, followed by Finishing 8, WeakerFoot 7.5 and Pace 7. As in every
        /// setter in this class, Determination, Flair, Aggression and NaturalFitness are set to 0
        /// and Balance to 2. Within the method, no property is written twice, so the order of these
        /// lines has no bearing on the result.
        /// </summary>
        private void SetDefaultStriker()
        {
            Attributes[PlayerGeneralPosition.Striker].TechnicalAttributes.Corners = 1;
            // Finishing 8 is the highest Finishing any setter assigns. The next highest is 3, for
            // AttackingMidfielder, and the Goalkeeper gets 0.
            Attributes[PlayerGeneralPosition.Striker].TechnicalAttributes.Finishing = 8;
            Attributes[PlayerGeneralPosition.Striker].TechnicalAttributes.Marking = 1;
            Attributes[PlayerGeneralPosition.Striker].TechnicalAttributes.Freekicks = 1;
            // Heading 6 is the top Heading in the class, one above the 5 given to DefenderCentral.
            Attributes[PlayerGeneralPosition.Striker].TechnicalAttributes.Heading = 6;
            Attributes[PlayerGeneralPosition.Striker].TechnicalAttributes.FirstTouch = 6;
            Attributes[PlayerGeneralPosition.Striker].MentalAttributes.Decisions = 5;
            // Writing 0 explicitly makes the value independent of whatever RcaAttributes puts
            // there by default.
            Attributes[PlayerGeneralPosition.Striker].MentalAttributes.Determination = 0;
            Attributes[PlayerGeneralPosition.Striker].MentalAttributes.Teamwork = 1;
            Attributes[PlayerGeneralPosition.Striker].MentalAttributes.Vision = 2;
            Attributes[PlayerGeneralPosition.Striker].MentalAttributes.Workrate = 2;
            Attributes[PlayerGeneralPosition.Striker].PhysicalAttributes.Acceleration = 10;
            Attributes[PlayerGeneralPosition.Striker].TechnicalAttributes.Crossing = 2;
            Attributes[PlayerGeneralPosition.Striker].TechnicalAttributes.Dribbling = 5;
            Attributes[PlayerGeneralPosition.Striker].MentalAttributes.Composure = 6;
            Attributes[PlayerGeneralPosition.Striker].MentalAttributes.Concentration = 2;
            Attributes[PlayerGeneralPosition.Striker].PhysicalAttributes.Agility = 6;
            Attributes[PlayerGeneralPosition.Striker].PhysicalAttributes.Balance = 2;
            Attributes[PlayerGeneralPosition.Striker].PhysicalAttributes.Strength = 6;
            // A fractional literal is assigned, so WeakerFoot holds non-integer values. Across the
            // setters it runs: Striker 7.5, AttackingMidfielder 7, MidfielderCentral 6, Winger
            // 5.5, WideMidfielder and DefensiveMidfielder 5, DefenderCentral 4.5, Wingback and
            // Fullback 4, Goalkeeper 3. 7.5 is therefore the largest.
            Attributes[PlayerGeneralPosition.Striker].WeakerFoot = 7.5;
            Attributes[PlayerGeneralPosition.Striker].MentalAttributes.Flair = 0;
            Attributes[PlayerGeneralPosition.Striker].MentalAttributes.Leadership = 1;
            Attributes[PlayerGeneralPosition.Striker].MentalAttributes.Anticipation = 5;
            Attributes[PlayerGeneralPosition.Striker].MentalAttributes.Bravery = 1;
            Attributes[PlayerGeneralPosition.Striker].TechnicalAttributes.Technique = 4;
            Attributes[PlayerGeneralPosition.Striker].MentalAttributes.Aggression = 0;
            // Jumping 5 is second only to DefenderCentral's 6. Every other outfield setter gives 1
            // or 2.
            Attributes[PlayerGeneralPosition.Striker].PhysicalAttributes.Jumping = 5;
            Attributes[PlayerGeneralPosition.Striker].PhysicalAttributes.NaturalFitness = 0;
            Attributes[PlayerGeneralPosition.Striker].TechnicalAttributes.PenaltyTaking = 1;
            Attributes[PlayerGeneralPosition.Striker].TechnicalAttributes.Tackling = 1;
            Attributes[PlayerGeneralPosition.Striker].MentalAttributes.OffTheBall = 6;
            Attributes[PlayerGeneralPosition.Striker].MentalAttributes.Positioning = 2;
            Attributes[PlayerGeneralPosition.Striker].PhysicalAttributes.Pace = 7;
            Attributes[PlayerGeneralPosition.Striker].PhysicalAttributes.Stamina = 6;
            Attributes[PlayerGeneralPosition.Striker].TechnicalAttributes.Passing = 2;
            Attributes[PlayerGeneralPosition.Striker].TechnicalAttributes.LongShots = 2;
            Attributes[PlayerGeneralPosition.Striker].TechnicalAttributes.Longthrows = 1;
        }

        /// <summary>
        /// Fills the AttackingMidfielder entry with the same 37 properties as the striker setter.
        /// Against Striker, Vision rises from 2 to 6 and Technique from 4 to 5. Finishing drops
        /// from 8 to 3, Heading from 6 to 1, and Strength from 6 to 3. Acceleration at 9 is still
        /// the largest value in the entry.
        /// </summary>
        private void SetDefaultAttackingMidfielderCentral()
        {
            Attributes[PlayerGeneralPosition.AttackingMidfielder].TechnicalAttributes.Corners = 1;
            Attributes[PlayerGeneralPosition.AttackingMidfielder].TechnicalAttributes.Finishing = 3;
            Attributes[PlayerGeneralPosition.AttackingMidfielder].TechnicalAttributes.Marking = 1;
            Attributes[PlayerGeneralPosition.AttackingMidfielder].TechnicalAttributes.Freekicks = 1;
            Attributes[PlayerGeneralPosition.AttackingMidfielder].TechnicalAttributes.Heading = 1;
            Attributes[PlayerGeneralPosition.AttackingMidfielder].TechnicalAttributes.FirstTouch = 5;
            Attributes[PlayerGeneralPosition.AttackingMidfielder].MentalAttributes.Decisions = 6;
            Attributes[PlayerGeneralPosition.AttackingMidfielder].MentalAttributes.Determination = 0;
            Attributes[PlayerGeneralPosition.AttackingMidfielder].MentalAttributes.Teamwork = 2;
            // Vision 6 ties with MidfielderCentral for the highest Vision in the class.
            // DefensiveMidfielder is next at 4.
            Attributes[PlayerGeneralPosition.AttackingMidfielder].MentalAttributes.Vision = 6;
            Attributes[PlayerGeneralPosition.AttackingMidfielder].MentalAttributes.Workrate = 3;
            Attributes[PlayerGeneralPosition.AttackingMidfielder].PhysicalAttributes.Acceleration = 9;
            Attributes[PlayerGeneralPosition.AttackingMidfielder].TechnicalAttributes.Crossing = 1;
            Attributes[PlayerGeneralPosition.AttackingMidfielder].TechnicalAttributes.Dribbling = 3;
            Attributes[PlayerGeneralPosition.AttackingMidfielder].MentalAttributes.Composure = 3;
            Attributes[PlayerGeneralPosition.AttackingMidfielder].MentalAttributes.Concentration = 2;
            Attributes[PlayerGeneralPosition.AttackingMidfielder].PhysicalAttributes.Agility = 6;
            Attributes[PlayerGeneralPosition.AttackingMidfielder].PhysicalAttributes.Balance = 2;
            Attributes[PlayerGeneralPosition.AttackingMidfielder].PhysicalAttributes.Strength = 3;
            Attributes[PlayerGeneralPosition.AttackingMidfielder].WeakerFoot = 7;
            Attributes[PlayerGeneralPosition.AttackingMidfielder].MentalAttributes.Flair = 0;
            Attributes[PlayerGeneralPosition.AttackingMidfielder].MentalAttributes.Leadership = 1;
            Attributes[PlayerGeneralPosition.AttackingMidfielder].MentalAttributes.Anticipation = 3;
            Attributes[PlayerGeneralPosition.AttackingMidfielder].MentalAttributes.Bravery = 1;
            // Technique 5 is the highest Technique any setter assigns. Striker, Winger,
            // MidfielderCentral and WideMidfielder sit one below at 4.
            Attributes[PlayerGeneralPosition.AttackingMidfielder].TechnicalAttributes.Technique = 5;
            Attributes[PlayerGeneralPosition.AttackingMidfielder].MentalAttributes.Aggression = 0;
            Attributes[PlayerGeneralPosition.AttackingMidfielder].PhysicalAttributes.Jumping = 1;
            Attributes[PlayerGeneralPosition.AttackingMidfielder].PhysicalAttributes.NaturalFitness = 0;
            Attributes[PlayerGeneralPosition.AttackingMidfielder].TechnicalAttributes.PenaltyTaking = 1;
            Attributes[PlayerGeneralPosition.AttackingMidfielder].TechnicalAttributes.Tackling = 2;
            Attributes[PlayerGeneralPosition.AttackingMidfielder].MentalAttributes.OffTheBall = 3;
            Attributes[PlayerGeneralPosition.AttackingMidfielder].MentalAttributes.Positioning = 2;
            Attributes[PlayerGeneralPosition.AttackingMidfielder].PhysicalAttributes.Pace = 7;
            Attributes[PlayerGeneralPosition.AttackingMidfielder].PhysicalAttributes.Stamina = 6;
            Attributes[PlayerGeneralPosition.AttackingMidfielder].TechnicalAttributes.Passing = 4;
            Attributes[PlayerGeneralPosition.AttackingMidfielder].TechnicalAttributes.LongShots = 3;
            Attributes[PlayerGeneralPosition.AttackingMidfielder].TechnicalAttributes.Longthrows = 1;
        }

        /// <summary>
        /// Fills the Winger entry. Winger and Striker are the two setters that give Acceleration
        /// 10, and Winger is the only one with Pace 10. Crossing 5 ties with WideMidfielder as the
        /// highest Crossing in the class.
        /// </summary>
        private void SetDefaultWinger()
        {
            Attributes[PlayerGeneralPosition.Winger].TechnicalAttributes.Corners = 1;
            Attributes[PlayerGeneralPosition.Winger].TechnicalAttributes.Finishing = 2;
            Attributes[PlayerGeneralPosition.Winger].TechnicalAttributes.Marking = 1;
            Attributes[PlayerGeneralPosition.Winger].TechnicalAttributes.Freekicks = 1;
            Attributes[PlayerGeneralPosition.Winger].TechnicalAttributes.Heading = 1;
            Attributes[PlayerGeneralPosition.Winger].TechnicalAttributes.FirstTouch = 5;
            Attributes[PlayerGeneralPosition.Winger].MentalAttributes.Decisions = 5;
            Attributes[PlayerGeneralPosition.Winger].MentalAttributes.Determination = 0;
            Attributes[PlayerGeneralPosition.Winger].MentalAttributes.Teamwork = 2;
            Attributes[PlayerGeneralPosition.Winger].MentalAttributes.Vision = 3;
            Attributes[PlayerGeneralPosition.Winger].MentalAttributes.Workrate = 3;
            Attributes[PlayerGeneralPosition.Winger].PhysicalAttributes.Acceleration = 10;
            Attributes[PlayerGeneralPosition.Winger].TechnicalAttributes.Crossing = 5;
            Attributes[PlayerGeneralPosition.Winger].TechnicalAttributes.Dribbling = 5;
            Attributes[PlayerGeneralPosition.Winger].MentalAttributes.Composure = 3;
            Attributes[PlayerGeneralPosition.Winger].MentalAttributes.Concentration = 2;
            Attributes[PlayerGeneralPosition.Winger].PhysicalAttributes.Agility = 6;
            Attributes[PlayerGeneralPosition.Winger].PhysicalAttributes.Balance = 2;
            Attributes[PlayerGeneralPosition.Winger].PhysicalAttributes.Strength = 3;
            // 5.5 is one of three fractional WeakerFoot values, with Striker's 7.5 and
            // DefenderCentral's 4.5. The other setters use whole numbers.
            Attributes[PlayerGeneralPosition.Winger].WeakerFoot = 5.5;
            Attributes[PlayerGeneralPosition.Winger].MentalAttributes.Flair = 0;
            Attributes[PlayerGeneralPosition.Winger].MentalAttributes.Leadership = 1;
            Attributes[PlayerGeneralPosition.Winger].MentalAttributes.Anticipation = 3;
            Attributes[PlayerGeneralPosition.Winger].MentalAttributes.Bravery = 1;
            Attributes[PlayerGeneralPosition.Winger].TechnicalAttributes.Technique = 4;
            Attributes[PlayerGeneralPosition.Winger].MentalAttributes.Aggression = 0;
            Attributes[PlayerGeneralPosition.Winger].PhysicalAttributes.Jumping = 1;
            Attributes[PlayerGeneralPosition.Winger].PhysicalAttributes.NaturalFitness = 0;
            Attributes[PlayerGeneralPosition.Winger].TechnicalAttributes.PenaltyTaking = 1;
            Attributes[PlayerGeneralPosition.Winger].TechnicalAttributes.Tackling = 2;
            Attributes[PlayerGeneralPosition.Winger].MentalAttributes.OffTheBall = 2;
            Attributes[PlayerGeneralPosition.Winger].MentalAttributes.Positioning = 1;
            Attributes[PlayerGeneralPosition.Winger].PhysicalAttributes.Pace = 10;
            // Stamina 7 ties with Wingback for the highest Stamina. DefenderCentral has 3 and
            // Goalkeeper 1.
            Attributes[PlayerGeneralPosition.Winger].PhysicalAttributes.Stamina = 7;
            Attributes[PlayerGeneralPosition.Winger].TechnicalAttributes.Passing = 2;
            Attributes[PlayerGeneralPosition.Winger].TechnicalAttributes.LongShots = 2;
            Attributes[PlayerGeneralPosition.Winger].TechnicalAttributes.Longthrows = 1;
        }

        /// <summary>
        /// Fills the Wingback entry, which sits close to Fullback but is not a copy. Acceleration
        /// (8 vs 7), Crossing (3 vs 2), Pace (6 vs 5), Stamina (7 vs 6) and Passing (3 vs 2) are
        /// higher here. Decisions (5 vs 7), Marking (2 vs 3), Concentration (3 vs 4), Positioning
        /// (3 vs 4) and Tackling (3 vs 4) are lower. WeakerFoot is 4 in both, so a change to one
        /// entry is not mirrored in the other.
        /// </summary>
        private void SetDefaultWingBack()
        {
            Attributes[PlayerGeneralPosition.Wingback].TechnicalAttributes.Corners = 1;
            Attributes[PlayerGeneralPosition.Wingback].TechnicalAttributes.Finishing = 1;
            Attributes[PlayerGeneralPosition.Wingback].TechnicalAttributes.Marking = 2;
            Attributes[PlayerGeneralPosition.Wingback].TechnicalAttributes.Freekicks = 1;
            Attributes[PlayerGeneralPosition.Wingback].TechnicalAttributes.Heading = 1;
            Attributes[PlayerGeneralPosition.Wingback].TechnicalAttributes.FirstTouch = 3;
            Attributes[PlayerGeneralPosition.Wingback].MentalAttributes.Decisions = 5;
            Attributes[PlayerGeneralPosition.Wingback].MentalAttributes.Determination = 0;
            Attributes[PlayerGeneralPosition.Wingback].MentalAttributes.Teamwork = 2;
            Attributes[PlayerGeneralPosition.Wingback].MentalAttributes.Vision = 2;
            Attributes[PlayerGeneralPosition.Wingback].MentalAttributes.Workrate = 2;
            Attributes[PlayerGeneralPosition.Wingback].PhysicalAttributes.Acceleration = 8;
            Attributes[PlayerGeneralPosition.Wingback].TechnicalAttributes.Crossing = 3;
            Attributes[PlayerGeneralPosition.Wingback].TechnicalAttributes.Dribbling = 2;
            Attributes[PlayerGeneralPosition.Wingback].MentalAttributes.Composure = 2;
            Attributes[PlayerGeneralPosition.Wingback].MentalAttributes.Concentration = 3;
            // Agility 5 is the only Agility below 6 in the class. Every other outfield setter
            // gives 6 and Goalkeeper gives 8.
            Attributes[PlayerGeneralPosition.Wingback].PhysicalAttributes.Agility = 5;
            Attributes[PlayerGeneralPosition.Wingback].PhysicalAttributes.Balance = 2;
            Attributes[PlayerGeneralPosition.Wingback].PhysicalAttributes.Strength = 4;
            Attributes[PlayerGeneralPosition.Wingback].WeakerFoot = 4;
            Attributes[PlayerGeneralPosition.Wingback].MentalAttributes.Flair = 0;
            Attributes[PlayerGeneralPosition.Wingback].MentalAttributes.Leadership = 1;
            Attributes[PlayerGeneralPosition.Wingback].MentalAttributes.Anticipation = 3;
            Attributes[PlayerGeneralPosition.Wingback].MentalAttributes.Bravery = 1;
            Attributes[PlayerGeneralPosition.Wingback].TechnicalAttributes.Technique = 3;
            Attributes[PlayerGeneralPosition.Wingback].MentalAttributes.Aggression = 0;
            Attributes[PlayerGeneralPosition.Wingback].PhysicalAttributes.Jumping = 1;
            Attributes[PlayerGeneralPosition.Wingback].PhysicalAttributes.NaturalFitness = 0;
            Attributes[PlayerGeneralPosition.Wingback].TechnicalAttributes.PenaltyTaking = 1;
            Attributes[PlayerGeneralPosition.Wingback].TechnicalAttributes.Tackling = 3;
            Attributes[PlayerGeneralPosition.Wingback].MentalAttributes.OffTheBall = 2;
            Attributes[PlayerGeneralPosition.Wingback].MentalAttributes.Positioning = 3;
            Attributes[PlayerGeneralPosition.Wingback].PhysicalAttributes.Pace = 6;
            Attributes[PlayerGeneralPosition.Wingback].PhysicalAttributes.Stamina = 7;
            Attributes[PlayerGeneralPosition.Wingback].TechnicalAttributes.Passing = 3;
            Attributes[PlayerGeneralPosition.Wingback].TechnicalAttributes.LongShots = 1;
            Attributes[PlayerGeneralPosition.Wingback].TechnicalAttributes.Longthrows = 1;
        }

        /// <summary>
        /// Fills the MidfielderCentral entry. Decisions 7 is its largest value, tying Fullback.
        /// Passing 6 is the highest Passing any setter assigns, and FirstTouch 6 ties with Striker
        /// for the highest FirstTouch. Unlike the attacking setters, Acceleration here is 6, not 9
        /// or 10.
        /// </summary>
        private void SetDefaultMidfielderCentral()
        {
            Attributes[PlayerGeneralPosition.MidfielderCentral].TechnicalAttributes.Corners = 1;
            Attributes[PlayerGeneralPosition.MidfielderCentral].TechnicalAttributes.Finishing = 2;
            Attributes[PlayerGeneralPosition.MidfielderCentral].TechnicalAttributes.Marking = 3;
            Attributes[PlayerGeneralPosition.MidfielderCentral].TechnicalAttributes.Freekicks = 1;
            Attributes[PlayerGeneralPosition.MidfielderCentral].TechnicalAttributes.Heading = 1;
            Attributes[PlayerGeneralPosition.MidfielderCentral].TechnicalAttributes.FirstTouch = 6;
            Attributes[PlayerGeneralPosition.MidfielderCentral].MentalAttributes.Decisions = 7;
            Attributes[PlayerGeneralPosition.MidfielderCentral].MentalAttributes.Determination = 0;
            Attributes[PlayerGeneralPosition.MidfielderCentral].MentalAttributes.Teamwork = 2;
            Attributes[PlayerGeneralPosition.MidfielderCentral].MentalAttributes.Vision = 6;
            Attributes[PlayerGeneralPosition.MidfielderCentral].MentalAttributes.Workrate = 3;
            Attributes[PlayerGeneralPosition.MidfielderCentral].PhysicalAttributes.Acceleration = 6;
            Attributes[PlayerGeneralPosition.MidfielderCentral].TechnicalAttributes.Crossing = 1;
            Attributes[PlayerGeneralPosition.MidfielderCentral].TechnicalAttributes.Dribbling = 2;
            Attributes[PlayerGeneralPosition.MidfielderCentral].MentalAttributes.Composure = 3;
            Attributes[PlayerGeneralPosition.MidfielderCentral].MentalAttributes.Concentration = 2;
            Attributes[PlayerGeneralPosition.MidfielderCentral].PhysicalAttributes.Agility = 6;
            Attributes[PlayerGeneralPosition.MidfielderCentral].PhysicalAttributes.Balance = 2;
            Attributes[PlayerGeneralPosition.MidfielderCentral].PhysicalAttributes.Strength = 4;
            Attributes[PlayerGeneralPosition.MidfielderCentral].WeakerFoot = 6;
            Attributes[PlayerGeneralPosition.MidfielderCentral].MentalAttributes.Flair = 0;
            Attributes[PlayerGeneralPosition.MidfielderCentral].MentalAttributes.Leadership = 1;
            Attributes[PlayerGeneralPosition.MidfielderCentral].MentalAttributes.Anticipation = 3;
            Attributes[PlayerGeneralPosition.MidfielderCentral].MentalAttributes.Bravery = 1;
            Attributes[PlayerGeneralPosition.MidfielderCentral].TechnicalAttributes.Technique = 4;
            Attributes[PlayerGeneralPosition.MidfielderCentral].MentalAttributes.Aggression = 0;
            Attributes[PlayerGeneralPosition.MidfielderCentral].PhysicalAttributes.Jumping = 1;
            Attributes[PlayerGeneralPosition.MidfielderCentral].PhysicalAttributes.NaturalFitness = 0;
            Attributes[PlayerGeneralPosition.MidfielderCentral].TechnicalAttributes.PenaltyTaking = 1;
            Attributes[PlayerGeneralPosition.MidfielderCentral].TechnicalAttributes.Tackling = 3;
            Attributes[PlayerGeneralPosition.MidfielderCentral].MentalAttributes.OffTheBall = 3;
            Attributes[PlayerGeneralPosition.MidfielderCentral].MentalAttributes.Positioning = 3;
            Attributes[PlayerGeneralPosition.MidfielderCentral].PhysicalAttributes.Pace = 5;
            Attributes[PlayerGeneralPosition.MidfielderCentral].PhysicalAttributes.Stamina = 6;
            // The next highest Passing values are 4, for AttackingMidfielder and
            // DefensiveMidfielder.
            Attributes[PlayerGeneralPosition.MidfielderCentral].TechnicalAttributes.Passing = 6;
            Attributes[PlayerGeneralPosition.MidfielderCentral].TechnicalAttributes.LongShots = 3;
            Attributes[PlayerGeneralPosition.MidfielderCentral].TechnicalAttributes.Longthrows = 1;
        }

        /// <summary>
        /// Fills the WideMidfielder entry, which matches Winger in 30 of its 37 properties. The
        /// seven that differ are FirstTouch 4 vs 5, Acceleration 8 vs 10, Dribbling 3 vs 5, Pace 6
        /// vs 10, Stamina 5 vs 7, WeakerFoot 5 vs 5.5 and Passing 3 vs 2. Passing is the only one
        /// of the seven where WideMidfielder is higher.
        /// </summary>
        private void SetDefaultWideMidfielder()
        {
            Attributes[PlayerGeneralPosition.WideMidfielder].TechnicalAttributes.Corners = 1;
            Attributes[PlayerGeneralPosition.WideMidfielder].TechnicalAttributes.Finishing = 2;
            Attributes[PlayerGeneralPosition.WideMidfielder].TechnicalAttributes.Marking = 1;
            Attributes[PlayerGeneralPosition.WideMidfielder].TechnicalAttributes.Freekicks = 1;
            Attributes[PlayerGeneralPosition.WideMidfielder].TechnicalAttributes.Heading = 1;
            Attributes[PlayerGeneralPosition.WideMidfielder].TechnicalAttributes.FirstTouch = 4;
            Attributes[PlayerGeneralPosition.WideMidfielder].MentalAttributes.Decisions = 5;
            Attributes[PlayerGeneralPosition.WideMidfielder].MentalAttributes.Determination = 0;
            Attributes[PlayerGeneralPosition.WideMidfielder].MentalAttributes.Teamwork = 2;
            Attributes[PlayerGeneralPosition.WideMidfielder].MentalAttributes.Vision = 3;
            Attributes[PlayerGeneralPosition.WideMidfielder].MentalAttributes.Workrate = 3;
            Attributes[PlayerGeneralPosition.WideMidfielder].PhysicalAttributes.Acceleration = 8;
            // Crossing 5 equals the Winger value, the top Crossing in the class.
            Attributes[PlayerGeneralPosition.WideMidfielder].TechnicalAttributes.Crossing = 5;
            Attributes[PlayerGeneralPosition.WideMidfielder].TechnicalAttributes.Dribbling = 3;
            Attributes[PlayerGeneralPosition.WideMidfielder].MentalAttributes.Composure = 3;
            Attributes[PlayerGeneralPosition.WideMidfielder].MentalAttributes.Concentration = 2;
            Attributes[PlayerGeneralPosition.WideMidfielder].PhysicalAttributes.Agility = 6;
            Attributes[PlayerGeneralPosition.WideMidfielder].PhysicalAttributes.Balance = 2;
            Attributes[PlayerGeneralPosition.WideMidfielder].PhysicalAttributes.Strength = 3;
            Attributes[PlayerGeneralPosition.WideMidfielder].WeakerFoot = 5;
            Attributes[PlayerGeneralPosition.WideMidfielder].MentalAttributes.Flair = 0;
            Attributes[PlayerGeneralPosition.WideMidfielder].MentalAttributes.Leadership = 1;
            Attributes[PlayerGeneralPosition.WideMidfielder].MentalAttributes.Anticipation = 3;
            Attributes[PlayerGeneralPosition.WideMidfielder].MentalAttributes.Bravery = 1;
            Attributes[PlayerGeneralPosition.WideMidfielder].TechnicalAttributes.Technique = 4;
            Attributes[PlayerGeneralPosition.WideMidfielder].MentalAttributes.Aggression = 0;
            Attributes[PlayerGeneralPosition.WideMidfielder].PhysicalAttributes.Jumping = 1;
            Attributes[PlayerGeneralPosition.WideMidfielder].PhysicalAttributes.NaturalFitness = 0;
            Attributes[PlayerGeneralPosition.WideMidfielder].TechnicalAttributes.PenaltyTaking = 1;
            Attributes[PlayerGeneralPosition.WideMidfielder].TechnicalAttributes.Tackling = 2;
            Attributes[PlayerGeneralPosition.WideMidfielder].MentalAttributes.OffTheBall = 2;
            Attributes[PlayerGeneralPosition.WideMidfielder].MentalAttributes.Positioning = 1;
            Attributes[PlayerGeneralPosition.WideMidfielder].PhysicalAttributes.Pace = 6;
            Attributes[PlayerGeneralPosition.WideMidfielder].PhysicalAttributes.Stamina = 5;
            Attributes[PlayerGeneralPosition.WideMidfielder].TechnicalAttributes.Passing = 3;
            Attributes[PlayerGeneralPosition.WideMidfielder].TechnicalAttributes.LongShots = 2;
            Attributes[PlayerGeneralPosition.WideMidfielder].TechnicalAttributes.Longthrows = 1;
        }

        /// <summary>
        /// Fills the DefensiveMidfielder entry. Tackling 7 is the highest Tackling any setter
        /// assigns, two above DefenderCentral's 5. Decisions 8 is topped only by the 10 given to
        /// DefenderCentral and Goalkeeper. Positioning 5 ties with Goalkeeper and is below
        /// DefenderCentral's 8.
        /// </summary>
        private void SetDefaultDefensiveMidfielder()
        {
            Attributes[PlayerGeneralPosition.DefensiveMidfielder].TechnicalAttributes.Corners = 1;
            Attributes[PlayerGeneralPosition.DefensiveMidfielder].TechnicalAttributes.Finishing = 2;
            Attributes[PlayerGeneralPosition.DefensiveMidfielder].TechnicalAttributes.Marking = 3;
            Attributes[PlayerGeneralPosition.DefensiveMidfielder].TechnicalAttributes.Freekicks = 1;
            Attributes[PlayerGeneralPosition.DefensiveMidfielder].TechnicalAttributes.Heading = 1;
            Attributes[PlayerGeneralPosition.DefensiveMidfielder].TechnicalAttributes.FirstTouch = 4;
            Attributes[PlayerGeneralPosition.DefensiveMidfielder].MentalAttributes.Decisions = 8;
            Attributes[PlayerGeneralPosition.DefensiveMidfielder].MentalAttributes.Determination = 0;
            Attributes[PlayerGeneralPosition.DefensiveMidfielder].MentalAttributes.Teamwork = 2;
            Attributes[PlayerGeneralPosition.DefensiveMidfielder].MentalAttributes.Vision = 4;
            Attributes[PlayerGeneralPosition.DefensiveMidfielder].MentalAttributes.Workrate = 4;
            Attributes[PlayerGeneralPosition.DefensiveMidfielder].PhysicalAttributes.Acceleration = 6;
            Attributes[PlayerGeneralPosition.DefensiveMidfielder].TechnicalAttributes.Crossing = 1;
            Attributes[PlayerGeneralPosition.DefensiveMidfielder].TechnicalAttributes.Dribbling = 2;
            Attributes[PlayerGeneralPosition.DefensiveMidfielder].MentalAttributes.Composure = 2;
            Attributes[PlayerGeneralPosition.DefensiveMidfielder].MentalAttributes.Concentration = 3;
            Attributes[PlayerGeneralPosition.DefensiveMidfielder].PhysicalAttributes.Agility = 6;
            Attributes[PlayerGeneralPosition.DefensiveMidfielder].PhysicalAttributes.Balance = 2;
            Attributes[PlayerGeneralPosition.DefensiveMidfielder].PhysicalAttributes.Strength = 5;
            Attributes[PlayerGeneralPosition.DefensiveMidfielder].WeakerFoot = 5;
            Attributes[PlayerGeneralPosition.DefensiveMidfielder].MentalAttributes.Flair = 0;
            Attributes[PlayerGeneralPosition.DefensiveMidfielder].MentalAttributes.Leadership = 1;
            Attributes[PlayerGeneralPosition.DefensiveMidfielder].MentalAttributes.Anticipation = 5;
            Attributes[PlayerGeneralPosition.DefensiveMidfielder].MentalAttributes.Bravery = 1;
            Attributes[PlayerGeneralPosition.DefensiveMidfielder].TechnicalAttributes.Technique = 3;
            Attributes[PlayerGeneralPosition.DefensiveMidfielder].MentalAttributes.Aggression = 0;
            Attributes[PlayerGeneralPosition.DefensiveMidfielder].PhysicalAttributes.Jumping = 1;
            Attributes[PlayerGeneralPosition.DefensiveMidfielder].PhysicalAttributes.NaturalFitness = 0;
            Attributes[PlayerGeneralPosition.DefensiveMidfielder].TechnicalAttributes.PenaltyTaking = 1;
            Attributes[PlayerGeneralPosition.DefensiveMidfielder].TechnicalAttributes.Tackling = 7;
            // OffTheBall 1 matches DefenderCentral and Fullback, the lowest outfield value.
            // Goalkeeper gets 0.
            Attributes[PlayerGeneralPosition.DefensiveMidfielder].MentalAttributes.OffTheBall = 1;
            Attributes[PlayerGeneralPosition.DefensiveMidfielder].MentalAttributes.Positioning = 5;
            // Pace 4 is the lowest Pace among outfield setters. Only Goalkeeper, at 3, is lower.
            Attributes[PlayerGeneralPosition.DefensiveMidfielder].PhysicalAttributes.Pace = 4;
            Attributes[PlayerGeneralPosition.DefensiveMidfielder].PhysicalAttributes.Stamina = 4;
            Attributes[PlayerGeneralPosition.DefensiveMidfielder].TechnicalAttributes.Passing = 4;
            Attributes[PlayerGeneralPosition.DefensiveMidfielder].TechnicalAttributes.LongShots = 3;
            Attributes[PlayerGeneralPosition.DefensiveMidfielder].TechnicalAttributes.Longthrows = 1;
        }

        /// <summary>
        /// Fills the DefenderCentral entry. Its largest values are Decisions 10, Marking 8 and
        /// Positioning 8, and both 8s are the highest of their kind in the class. It also gives
        /// Jumping 6, the top Jumping value. Technique, Dribbling, Crossing and Finishing are all
        /// 1, the lowest any outfield setter uses for them.
        /// </summary>
        private void SetDefaultDefenderCentral()
        {
            Attributes[PlayerGeneralPosition.DefenderCentral].TechnicalAttributes.Corners = 1;
            Attributes[PlayerGeneralPosition.DefenderCentral].TechnicalAttributes.Finishing = 1;
            Attributes[PlayerGeneralPosition.DefenderCentral].TechnicalAttributes.Marking = 8;
            Attributes[PlayerGeneralPosition.DefenderCentral].TechnicalAttributes.Freekicks = 1;
            Attributes[PlayerGeneralPosition.DefenderCentral].TechnicalAttributes.Heading = 5;
            Attributes[PlayerGeneralPosition.DefenderCentral].TechnicalAttributes.FirstTouch = 2;
            Attributes[PlayerGeneralPosition.DefenderCentral].MentalAttributes.Decisions = 10;
            Attributes[PlayerGeneralPosition.DefenderCentral].MentalAttributes.Determination = 0;
            Attributes[PlayerGeneralPosition.DefenderCentral].MentalAttributes.Teamwork = 1;
            Attributes[PlayerGeneralPosition.DefenderCentral].MentalAttributes.Vision = 1;
            Attributes[PlayerGeneralPosition.DefenderCentral].MentalAttributes.Workrate = 2;
            Attributes[PlayerGeneralPosition.DefenderCentral].PhysicalAttributes.Acceleration = 6;
            Attributes[PlayerGeneralPosition.DefenderCentral].TechnicalAttributes.Crossing = 1;
            Attributes[PlayerGeneralPosition.DefenderCentral].TechnicalAttributes.Dribbling = 1;
            Attributes[PlayerGeneralPosition.DefenderCentral].MentalAttributes.Composure = 2;
            Attributes[PlayerGeneralPosition.DefenderCentral].MentalAttributes.Concentration = 4;
            Attributes[PlayerGeneralPosition.DefenderCentral].PhysicalAttributes.Agility = 6;
            Attributes[PlayerGeneralPosition.DefenderCentral].PhysicalAttributes.Balance = 2;
            Attributes[PlayerGeneralPosition.DefenderCentral].PhysicalAttributes.Strength = 6;
            Attributes[PlayerGeneralPosition.DefenderCentral].WeakerFoot = 4.5;
            Attributes[PlayerGeneralPosition.DefenderCentral].MentalAttributes.Flair = 0;
            // Leadership 2 makes this the only outfield entry above 1. Goalkeeper also has 2.
            Attributes[PlayerGeneralPosition.DefenderCentral].MentalAttributes.Leadership = 2;
            Attributes[PlayerGeneralPosition.DefenderCentral].MentalAttributes.Anticipation = 5;
            // Bravery 2 ties with Fullback. Goalkeeper is far above at 6, and every other outfield
            // setter gives 1.
            Attributes[PlayerGeneralPosition.DefenderCentral].MentalAttributes.Bravery = 2;
            Attributes[PlayerGeneralPosition.DefenderCentral].TechnicalAttributes.Technique = 1;
            Attributes[PlayerGeneralPosition.DefenderCentral].MentalAttributes.Aggression = 0;
            Attributes[PlayerGeneralPosition.DefenderCentral].PhysicalAttributes.Jumping = 6;
            Attributes[PlayerGeneralPosition.DefenderCentral].PhysicalAttributes.NaturalFitness = 0;
            Attributes[PlayerGeneralPosition.DefenderCentral].TechnicalAttributes.PenaltyTaking = 1;
            Attributes[PlayerGeneralPosition.DefenderCentral].TechnicalAttributes.Tackling = 5;
            Attributes[PlayerGeneralPosition.DefenderCentral].MentalAttributes.OffTheBall = 1;
            Attributes[PlayerGeneralPosition.DefenderCentral].MentalAttributes.Positioning = 8;
            Attributes[PlayerGeneralPosition.DefenderCentral].PhysicalAttributes.Pace = 5;
            // Stamina 3 is the lowest outfield Stamina. Only Goalkeeper, at 1, is lower.
            Attributes[PlayerGeneralPosition.DefenderCentral].PhysicalAttributes.Stamina = 3;
            Attributes[PlayerGeneralPosition.DefenderCentral].TechnicalAttributes.Passing = 2;
            Attributes[PlayerGeneralPosition.DefenderCentral].TechnicalAttributes.LongShots = 1;
            Attributes[PlayerGeneralPosition.DefenderCentral].TechnicalAttributes.Longthrows = 1;
        }

        /// <summary>
        /// Fills the Fullback entry. Decisions 7 ties MidfielderCentral and is its largest value,
        /// with Acceleration 7 next. Concentration 4 ties DefenderCentral for the top outfield
        /// Concentration. Tackling 4 and Positioning 4 place it between DefensiveMidfielder and
        /// DefenderCentral.
        /// </summary>
        private void SetDefaultFullBack()
        {
            Attributes[PlayerGeneralPosition.Fullback].TechnicalAttributes.Corners = 1;
            Attributes[PlayerGeneralPosition.Fullback].TechnicalAttributes.Finishing = 1;
            Attributes[PlayerGeneralPosition.Fullback].TechnicalAttributes.Marking = 3;
            Attributes[PlayerGeneralPosition.Fullback].TechnicalAttributes.Freekicks = 1;
            Attributes[PlayerGeneralPosition.Fullback].TechnicalAttributes.Heading = 2;
            Attributes[PlayerGeneralPosition.Fullback].TechnicalAttributes.FirstTouch = 3;
            Attributes[PlayerGeneralPosition.Fullback].MentalAttributes.Decisions = 7;
            Attributes[PlayerGeneralPosition.Fullback].MentalAttributes.Determination = 0;
            Attributes[PlayerGeneralPosition.Fullback].MentalAttributes.Teamwork = 2;
            Attributes[PlayerGeneralPosition.Fullback].MentalAttributes.Vision = 2;
            Attributes[PlayerGeneralPosition.Fullback].MentalAttributes.Workrate = 2;
            Attributes[PlayerGeneralPosition.Fullback].PhysicalAttributes.Acceleration = 7;
            Attributes[PlayerGeneralPosition.Fullback].TechnicalAttributes.Crossing = 2;
            Attributes[PlayerGeneralPosition.Fullback].TechnicalAttributes.Dribbling = 1;
            Attributes[PlayerGeneralPosition.Fullback].MentalAttributes.Composure = 2;
            // Only Goalkeeper's Concentration of 6 exceeds this 4.
            Attributes[PlayerGeneralPosition.Fullback].MentalAttributes.Concentration = 4;
            Attributes[PlayerGeneralPosition.Fullback].PhysicalAttributes.Agility = 6;
            Attributes[PlayerGeneralPosition.Fullback].PhysicalAttributes.Balance = 2;
            Attributes[PlayerGeneralPosition.Fullback].PhysicalAttributes.Strength = 4;
            Attributes[PlayerGeneralPosition.Fullback].WeakerFoot = 4;
            Attributes[PlayerGeneralPosition.Fullback].MentalAttributes.Flair = 0;
            Attributes[PlayerGeneralPosition.Fullback].MentalAttributes.Leadership = 1;
            Attributes[PlayerGeneralPosition.Fullback].MentalAttributes.Anticipation = 3;
            Attributes[PlayerGeneralPosition.Fullback].MentalAttributes.Bravery = 2;
            Attributes[PlayerGeneralPosition.Fullback].TechnicalAttributes.Technique = 2;
            Attributes[PlayerGeneralPosition.Fullback].MentalAttributes.Aggression = 0;
            Attributes[PlayerGeneralPosition.Fullback].PhysicalAttributes.Jumping = 2;
            Attributes[PlayerGeneralPosition.Fullback].PhysicalAttributes.NaturalFitness = 0;
            Attributes[PlayerGeneralPosition.Fullback].TechnicalAttributes.PenaltyTaking = 1;
            Attributes[PlayerGeneralPosition.Fullback].TechnicalAttributes.Tackling = 4;
            Attributes[PlayerGeneralPosition.Fullback].MentalAttributes.OffTheBall = 1;
            Attributes[PlayerGeneralPosition.Fullback].MentalAttributes.Positioning = 4;
            Attributes[PlayerGeneralPosition.Fullback].PhysicalAttributes.Pace = 5;
            Attributes[PlayerGeneralPosition.Fullback].PhysicalAttributes.Stamina = 6;
            Attributes[PlayerGeneralPosition.Fullback].TechnicalAttributes.Passing = 2;
            Attributes[PlayerGeneralPosition.Fullback].TechnicalAttributes.LongShots = 1;
            Attributes[PlayerGeneralPosition.Fullback].TechnicalAttributes.Longthrows = 1;
        }


        /// <summary>
        /// Fills the Goalkeeper entry, the only one whose GoalKeeperAttributes are written. It sets
        /// the same 37 shared properties as the outfield setters plus 11 goalkeeper properties, 48
        /// in all, in a different order; no property is written twice, so the order makes no
        /// difference in the shown code. Corners, Finishing, Marking, Freekicks, Crossing,
        /// Dribbling, PenaltyTaking, Tackling, OffTheBall, LongShots and Longthrows are 0 here,
        /// where every outfield setter gives at least 1.
        /// </summary>
        private void SetDefaultForGK()
        {
            Attributes[PlayerGeneralPosition.Goalkeeper].TechnicalAttributes.Corners = 0;
            Attributes[PlayerGeneralPosition.Goalkeeper].TechnicalAttributes.Finishing = 0;
            Attributes[PlayerGeneralPosition.Goalkeeper].TechnicalAttributes.Marking = 0;
            Attributes[PlayerGeneralPosition.Goalkeeper].TechnicalAttributes.Freekicks = 0;
            Attributes[PlayerGeneralPosition.Goalkeeper].TechnicalAttributes.Heading = 1;
            Attributes[PlayerGeneralPosition.Goalkeeper].TechnicalAttributes.FirstTouch = 1;
            Attributes[PlayerGeneralPosition.Goalkeeper].MentalAttributes.Anticipation = 3;
            // Bravery 6 is the highest Bravery in the class. The next is 2, for DefenderCentral
            // and Fullback.
            Attributes[PlayerGeneralPosition.Goalkeeper].MentalAttributes.Bravery = 6;
            Attributes[PlayerGeneralPosition.Goalkeeper].MentalAttributes.Teamwork = 2;
            Attributes[PlayerGeneralPosition.Goalkeeper].MentalAttributes.Vision = 1;
            Attributes[PlayerGeneralPosition.Goalkeeper].MentalAttributes.Workrate = 1;
            Attributes[PlayerGeneralPosition.Goalkeeper].PhysicalAttributes.Pace = 3;
            // Stamina 1 is the lowest Stamina any setter assigns.
            Attributes[PlayerGeneralPosition.Goalkeeper].PhysicalAttributes.Stamina = 1;
            Attributes[PlayerGeneralPosition.Goalkeeper].TechnicalAttributes.Crossing = 0;
            Attributes[PlayerGeneralPosition.Goalkeeper].TechnicalAttributes.Dribbling = 0;
            Attributes[PlayerGeneralPosition.Goalkeeper].MentalAttributes.Composure = 2;
            Attributes[PlayerGeneralPosition.Goalkeeper].MentalAttributes.Concentration = 6;
            // Agility 8 is the only Agility above 6 in the class.
            Attributes[PlayerGeneralPosition.Goalkeeper].PhysicalAttributes.Agility = 8;
            Attributes[PlayerGeneralPosition.Goalkeeper].PhysicalAttributes.Balance = 2;
            Attributes[PlayerGeneralPosition.Goalkeeper].PhysicalAttributes.Strength = 4;
            // WeakerFoot 3 is the smallest WeakerFoot value, below the 4 given to Wingback and
            // Fullback.
            Attributes[PlayerGeneralPosition.Goalkeeper].WeakerFoot = 3;
            Attributes[PlayerGeneralPosition.Goalkeeper].MentalAttributes.Flair = 0;
            Attributes[PlayerGeneralPosition.Goalkeeper].MentalAttributes.Leadership = 2;
            Attributes[PlayerGeneralPosition.Goalkeeper].TechnicalAttributes.Technique = 1;
            Attributes[PlayerGeneralPosition.Goalkeeper].MentalAttributes.Aggression = 0;
            Attributes[PlayerGeneralPosition.Goalkeeper].PhysicalAttributes.Jumping = 1;
            Attributes[PlayerGeneralPosition.Goalkeeper].PhysicalAttributes.NaturalFitness = 0;
            Attributes[PlayerGeneralPosition.Goalkeeper].TechnicalAttributes.PenaltyTaking = 0;
            Attributes[PlayerGeneralPosition.Goalkeeper].TechnicalAttributes.Tackling = 0;
            Attributes[PlayerGeneralPosition.Goalkeeper].MentalAttributes.OffTheBall = 0;
            Attributes[PlayerGeneralPosition.Goalkeeper].MentalAttributes.Positioning = 5;
            Attributes[PlayerGeneralPosition.Goalkeeper].TechnicalAttributes.Passing = 3;
            Attributes[PlayerGeneralPosition.Goalkeeper].TechnicalAttributes.LongShots = 0;
            Attributes[PlayerGeneralPosition.Goalkeeper].TechnicalAttributes.Longthrows = 0;
            // Decisions 10 ties with DefenderCentral as the largest Decisions value. It is written
            // near the end of the method, unlike the outfield setters, with no effect on the
            // outcome.
            Attributes[PlayerGeneralPosition.Goalkeeper].MentalAttributes.Decisions = 10;
            Attributes[PlayerGeneralPosition.Goalkeeper].MentalAttributes.Determination = 0;
            // Goalkeeper-only values from here on. Outfield entries never touch
            // GoalKeeperAttributes, so theirs keep the RcaAttributes defaults.
            Attributes[PlayerGeneralPosition.Goalkeeper].GoalKeeperAttributes.AerialAbility = 6;
            Attributes[PlayerGeneralPosition.Goalkeeper].GoalKeeperAttributes.CommandOfArea = 6;
            Attributes[PlayerGeneralPosition.Goalkeeper].PhysicalAttributes.Acceleration = 6;
            Attributes[PlayerGeneralPosition.Goalkeeper].GoalKeeperAttributes.OneOnOnes = 4;
            // TendencyToPunch, Eccentricity and RushingOut are set explicitly to 0. They therefore
            // do not depend on the RcaAttributes defaults.
            Attributes[PlayerGeneralPosition.Goalkeeper].GoalKeeperAttributes.TendencyToPunch = 0;
            Attributes[PlayerGeneralPosition.Goalkeeper].GoalKeeperAttributes.Communication = 5;
            Attributes[PlayerGeneralPosition.Goalkeeper].GoalKeeperAttributes.Eccentricity = 0;
            // Handling 8 and Reflexes 8 are the largest values in the goalkeeper group.
            // AerialAbility and CommandOfArea follow at 6, then Communication and Kicking at 5.
            Attributes[PlayerGeneralPosition.Goalkeeper].GoalKeeperAttributes.Handling = 8;
            Attributes[PlayerGeneralPosition.Goalkeeper].GoalKeeperAttributes.Kicking = 5;
            Attributes[PlayerGeneralPosition.Goalkeeper].GoalKeeperAttributes.Reflexes = 8;
            Attributes[PlayerGeneralPosition.Goalkeeper].GoalKeeperAttributes.RushingOut = 0;
            // Throwing 3 is the last write in the constructor's first setter call. The remaining
            // setter calls then fill the outfield entries.
            Attributes[PlayerGeneralPosition.Goalkeeper].GoalKeeperAttributes.Throwing = 3;
        }
    }
}
