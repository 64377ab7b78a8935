/*
 * Picks the brush for one star of a rating control from the star's int index and the double
 * rating. A missing or differently typed value gives the empty star, and anything other than
 * exactly two values throws.
 */
using Avalonia.Data.Converters;
using Avalonia.Media;
using System;
using System.Collections.Generic;

namespace DordaNix.Converters {
    public class RatingControlStarFillConverter : IMultiValueConverter {
        public Brush FullStar { get; set; }

        public Brush HalfStar { get; set; }

        public Brush EmptyStar { get; set; }

        /// <inheritdoc />
        public object Convert(IList<object> values, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            if (values.Count != 2) {
                throw new ArgumentException("Expected exactly two numbers");
            }

            int? star = values[0] as int?;
            double? starValue = values[1] as double?;
            if (starValue is null || star is null) {
                return this.EmptyStar;
            }

            if (starValue >= star) {
                return this.FullStar;
            }

            // The star is full when the rating reaches its index. For star 4 and rating 3.5 the
            // offset is 0.5, which gives a half star. A rating of 3.0 gives an offset of 1 and an
            // empty star.
            var offset = Math.Max(0d, (star - starValue).Value);
            if (offset < 1d && offset > 0d) {
                return this.HalfStar;
            }

            return this.EmptyStar;
        }
    }
}
