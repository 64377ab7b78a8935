using System;
using System.Collections.Generic;
using System.Linq;

namespace Norvatec.Framework.GameObjects
{
    internal partial class Staff
    {
        private static readonly Random StarsRandom = new Random();

        /// <summary>
        /// The star ratings of StaffRating that can be written; the two fitness ratings only read.
        /// </summary>
        private static readonly (Func<StaffRating, double> Get, Action<StaffRating, double> Set)[] WritableStarRatings =
        {
            (r => r.GoalkeepingShotStoppingRating, (r, v) => r.GoalkeepingShotStoppingRating = v),
            (r => r.GoalkeepingHandlingAndDistributionRating, (r, v) => r.GoalkeepingHandlingAndDistributionRating = v),
            (r => r.DefendingTacticalRating, (r, v) => r.DefendingTacticalRating = v),
            (r => r.DefendingTechnicalRating, (r, v) => r.DefendingTechnicalRating = v),
            (r => r.AttackingTacticalRating, (r, v) => r.AttackingTacticalRating = v),
            (r => r.AttackingTechnicalRating, (r, v) => r.AttackingTechnicalRating = v),
            (r => r.PossessionTacticalRating, (r, v) => r.PossessionTacticalRating = v),
            (r => r.PossessionTechnicalRating, (r, v) => r.PossessionTechnicalRating = v),
            (r => r.SetPiecesOverallRating, (r, v) => r.SetPiecesOverallRating = v),
        };

        private static StaffRating StarRatingsOf(Staff staff) => new StaffRating(staff.CoachingAttributes, staff.StaffMentalAttributes);

        /// <summary>
        /// Manual: every star rating goes to 0, so the stars are then set by hand.
        /// </summary>
        private void ResetStars(Staff staff)
        {
            ApplyStars(staff, WritableStarRatings.Select(_ => 0.0).ToArray(), LayoutMode.Generated);
        }

        /// <summary>
        /// Each star rating goes to its average over the other staff of the game.
        /// </summary>
        private void SetAverageStars(Staff staff, LayoutMode mode)
        {
            var others = (Context.Staff ?? new List<Staff>()).Where(s => s.Address != staff.Address).Select(StarRatingsOf).ToList();
            if (others.Count == 0)
                return;
            ApplyStars(staff, WritableStarRatings.Select(rating => others.Average(rating.Get)).ToArray(), mode);
        }

        /// <summary>
        /// Each star rating gets a random whole number of stars from 1 to 5.
        /// </summary>
        private void SetGeneratedStars(Staff staff, LayoutMode mode)
        {
            ApplyStars(staff, WritableStarRatings.Select(_ => (double)StarsRandom.Next(1, 6)).ToArray(), mode);
        }

        /// <summary>
        /// Writes one value per rating; with mode Average every rating gets the mean of the values
        /// instead. Ratings share attributes, so a later rating can move an earlier one.
        /// </summary>
        private static void ApplyStars(Staff staff, double[] stars, LayoutMode mode)
        {
            var ratings = StarRatingsOf(staff);
            var shared = stars.Average();
            for (int i = 0; i < WritableStarRatings.Length; i++)
                WritableStarRatings[i].Set(ratings, mode == LayoutMode.Average ? shared : stars[i]);
        }
    }
}
