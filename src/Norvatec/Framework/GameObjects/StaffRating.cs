/*
 * Turns a staff member's coaching and mental attribute values into coarse ratings for each
 * coaching area, and turns a rating back into attribute values. Each rating property lists the
 * attributes that feed it, each with an integer weight. Its getter passes those pairs to
 * CalculateRating, which forms a weighted sum, divides it by 60 and rounds. Where a setter is
 * implemented, it passes the target rating and one setter lambda per attribute to
 * CalculateWeights, which derives one attribute value and pushes it through each lambda into the
 * two attribute objects held by this instance.
 */
using System;
using System.Linq;

namespace Norvatec.Framework.GameObjects
{
    internal class StaffRating 
    {
        /// <summary>
        /// Both objects come once from the constructor; every rating getter reads from them and
        /// every private Set method writes into them, so a rating write is seen by the next rating
        /// read.
        /// </summary>
        private CoachingAttributes coachingAttributes;
        private StaffMentalAttributes mentalAttributes;

        public StaffRating(CoachingAttributes coachingAttributes, StaffMentalAttributes mentalAttributes)
        {
            this.coachingAttributes = coachingAttributes;
            this.mentalAttributes = mentalAttributes;
        }

        /// <summary>
        /// In every rating here the weights add up to 15 (9+2+2+2, or 6+3+2+2+2 in the five-term
        /// ratings), so if all inputs equal v the rating is 15v/60 = v/4; for example, all inputs
        /// at 12 give 3.
        /// </summary>
        public double FitnessStrengthRating
        {
            get => CalculateRating(
                (coachingAttributes.Fitness, 9),
                (mentalAttributes.Determination, 2),
                (mentalAttributes.LevelOfDiscipline, 2),
                (mentalAttributes.Motivating, 2));

            set {; }
        }
        public double FitnessQuicknessRating
        {
            get => CalculateRating(
                (coachingAttributes.Fitness, 9),
                (mentalAttributes.Determination, 2),
                (mentalAttributes.LevelOfDiscipline, 2),
                (mentalAttributes.Motivating, 2));
            set {; }
        }

        /// <summary>
        /// The setter writes the same attributes the getter reads, including the three shared
        /// mental ones, so setting this rating also changes every other rating that reads
        /// Determination, LevelOfDiscipline and Motivating.
        /// </summary>
        public double GoalkeepingShotStoppingRating
        {
            get => CalculateRating(
                (coachingAttributes.GKShotStopping, 9),
                (mentalAttributes.Determination, 2),
                (mentalAttributes.LevelOfDiscipline, 2),
                (mentalAttributes.Motivating, 2));
            set => CalculateWeights(value,
                ((weight) => SetGKShotStopping(weight), 9),
                ((weight) => SetDetermination(weight), 2),
                ((weight) => SetLevelOfDiscipline(weight), 2),
                ((weight) => SetMotivating(weight), 2));
        }
        public double GoalkeepingHandlingAndDistributionRating
        {
            get => CalculateRating(
                (coachingAttributes.GKHandling, 6),
                (coachingAttributes.GKDistribution, 3),
                (mentalAttributes.Determination, 2),
                (mentalAttributes.LevelOfDiscipline, 2),
                (mentalAttributes.Motivating, 2));
            set => CalculateWeights(value,
                ((weight) => SetGKHandling(weight), 6),
                ((weight) => SetGKDistribution(weight), 3),
                ((weight) => SetDetermination(weight), 2),
                ((weight) => SetLevelOfDiscipline(weight), 2),
                ((weight) => SetMotivating(weight), 2));
        }
        public double DefendingTacticalRating
        {
            get => CalculateRating(
                (coachingAttributes.Defending, 6),
                (coachingAttributes.Tactical, 3),
                (mentalAttributes.Determination, 2),
                (mentalAttributes.LevelOfDiscipline, 2),
                (mentalAttributes.Motivating, 2));
            set => CalculateWeights(value,
                ((weight) => SetDefending(weight), 6),
                ((weight) => SetTactical(weight), 3),
                ((weight) => SetDetermination(weight), 2),
                ((weight) => SetLevelOfDiscipline(weight), 2),
                ((weight) => SetMotivating(weight), 2));
        }
        public double DefendingTechnicalRating
        {
            get => CalculateRating(
                (coachingAttributes.Defending, 6),
                (coachingAttributes.Technical, 3),
                (mentalAttributes.Determination, 2),
                (mentalAttributes.LevelOfDiscipline, 2),
                (mentalAttributes.Motivating, 2));
            set => CalculateWeights(value,
                ((weight) => SetDefending(weight), 6),
                ((weight) => SetTechnical(weight), 3),
                ((weight) => SetDetermination(weight), 2),
                ((weight) => SetLevelOfDiscipline(weight), 2),
                ((weight) => SetMotivating(weight), 2));
        }
        public double AttackingTacticalRating
        {
            get => CalculateRating(
                (coachingAttributes.Attacking, 6),
                (coachingAttributes.Tactical, 3),
                (mentalAttributes.Determination, 2),
                (mentalAttributes.LevelOfDiscipline, 2),
                (mentalAttributes.Motivating, 2));
            set => CalculateWeights(value,
                ((weight) => SetAttacking(weight), 6),
                ((weight) => SetTactical(weight), 3),
                ((weight) => SetDetermination(weight), 2),
                ((weight) => SetLevelOfDiscipline(weight), 2),
                ((weight) => SetMotivating(weight), 2));
        }
        public double AttackingTechnicalRating
        {
            get => CalculateRating(
                (coachingAttributes.Attacking, 6),
                (coachingAttributes.Technical, 3),
                (mentalAttributes.Determination, 2),
                (mentalAttributes.LevelOfDiscipline, 2),
                (mentalAttributes.Motivating, 2));
            set => CalculateWeights(value,
                ((weight) => SetAttacking(weight), 6),
                ((weight) => SetTechnical(weight), 3),
                ((weight) => SetDetermination(weight), 2),
                ((weight) => SetLevelOfDiscipline(weight), 2),
                ((weight) => SetMotivating(weight), 2));
        }
        /// <summary>
        /// Here Tactical carries the larger weight of 6 and Mental carries 3, so the tuple order
        /// does not follow weight; the setter keeps the same pairing.
        /// </summary>
        public double PossessionTacticalRating
        {
            get => CalculateRating(
                (coachingAttributes.Mental, 3),
                (coachingAttributes.Tactical, 6),
                (mentalAttributes.Determination, 2),
                (mentalAttributes.LevelOfDiscipline, 2),
                (mentalAttributes.Motivating, 2));
            set => CalculateWeights(value,
                ((weight) => SetMental(weight), 3),
                ((weight) => SetTactical(weight), 6),
                ((weight) => SetDetermination(weight), 2),
                ((weight) => SetLevelOfDiscipline(weight), 2),
                ((weight) => SetMotivating(weight), 2));
        }
        public double PossessionTechnicalRating
        {
            get => CalculateRating(
                (coachingAttributes.Mental, 3),
                (coachingAttributes.Technical, 6),
                (mentalAttributes.Determination, 2),
                (mentalAttributes.LevelOfDiscipline, 2),
                (mentalAttributes.Motivating, 2));
            set => CalculateWeights(value,
                ((weight) => SetMental(weight), 3),
                ((weight) => SetTechnical(weight), 6),
                ((weight) => SetDetermination(weight), 2),
                ((weight) => SetLevelOfDiscipline(weight), 2),
                ((weight) => SetMotivating(weight), 2));
        }
        /// <summary>
        /// TacticalKnowledge comes from mentalAttributes at weight 6 and SetPieces from
        /// coachingAttributes at 3, so four of the five values this setter writes land in
        /// mentalAttributes.
        /// </summary>
        public double SetPiecesOverallRating
        {
            get => CalculateRating(
                (coachingAttributes.SetPieces, 3),
                (mentalAttributes.TacticalKnowledge, 6),
                (mentalAttributes.Determination, 2),
                (mentalAttributes.LevelOfDiscipline, 2),
                (mentalAttributes.Motivating, 2));
            set => CalculateWeights(value,
                ((weight) => SetSetPieces(weight), 3),
                ((weight) => SetTacticalKnowledge(weight), 6),
                ((weight) => SetDetermination(weight), 2),
                ((weight) => SetLevelOfDiscipline(weight), 2),
                ((weight) => SetMotivating(weight), 2));
        }

        /// <summary>
        /// The result is the sum of value times weight over all pairs, divided by 60 and rounded.
        /// For example, Defending 14, Tactical 10, Determination 12, Discipline 8 and Motivating 16
        /// give 84+30+24+16+32 = 186, then 186/60 = 3.1, which rounds to 3.
        /// </summary>
        private double CalculateRating(params (int value, int weight)[] items)
        {
            // Because sum is a double, the division by 60 below is floating-point and not integer
            // division; an empty items array returns 0.
            var sum = 0.0;
            for (int i = 0; i < items.Length; i++)
            {
                var item = items[i];
                sum += item.value * item.weight;
            }

            // Math.Round without a mode rounds midpoints to even, so a sum of 150 (2.5) gives 2
            // and a sum of 210 (3.5) gives 4.
            return (double)Math.Round(sum / 60);
        }

        private void CalculateWeights(double rating, params (Action<sbyte> action, int weight)[] weights)
        {
            // The rating is clamped to 0..5 before rounding, so 7 becomes 5 and -1 becomes 0.
            rating = Math.Max(0, rating);
            rating = Math.Min(5, rating);
            // The rounded rating times 60 is the weighted sum that CalculateRating would need to
            // reproduce that rating.
            var ratingWeight = Math.Round(rating) * 60;
            for (int i = 0; i < weights.Length; i++)
            {
                var item = weights[i];
                // The weight is multiplied in and divided back out, so every attribute receives
                // ratingWeight / 15, which is the rounded rating times 4. For example, 3.4 rounds
                // to 3, giving 180, so 12 is written to each attribute, and reading back gives
                // 12*15/60 = 3. The value stays within 0..20, which fits in sbyte.
                item.action((sbyte)Math.Round(item.weight * ratingWeight / 15 / item.weight));
            }
        }

        /// <summary>
        /// Each Set method assigns exactly one attribute, which lets CalculateWeights reach it
        /// through an Action&lt;sbyte&gt;.
        /// </summary>
        private void SetGKShotStopping(sbyte newValue)
        {
            coachingAttributes.GKShotStopping = newValue;
        }

        private void SetDetermination(sbyte newValue)
        {
            mentalAttributes.Determination = newValue;
        }

        private void SetLevelOfDiscipline(sbyte newValue)
        {
            mentalAttributes.LevelOfDiscipline = newValue;
        }

        private void SetMotivating(sbyte newValue)
        {
            mentalAttributes.Motivating = newValue;
        }

        private void SetGKHandling(sbyte newValue)
        {
            coachingAttributes.GKHandling = newValue;
        }

        private void SetGKDistribution(sbyte newValue)
        {
            coachingAttributes.GKDistribution = newValue;
        }

        private void SetDefending(sbyte newValue)
        {
            coachingAttributes.Defending = newValue;
        }

        private void SetTactical(sbyte newValue)
        {
            coachingAttributes.Tactical = newValue;
        }

        private void SetTechnical(sbyte newValue)
        {
            coachingAttributes.Technical = newValue;
        }

        private void SetAttacking(sbyte newValue)
        {
            coachingAttributes.Attacking = newValue;
        }

        private void SetMental(sbyte newValue)
        {
            coachingAttributes.Mental = newValue;
        }

        private void SetSetPieces(sbyte newValue)
        {
            coachingAttributes.SetPieces = newValue;
        }

        private void SetTacticalKnowledge(sbyte newValue)
        {
            mentalAttributes.TacticalKnowledge = newValue;
        }
    }
}
