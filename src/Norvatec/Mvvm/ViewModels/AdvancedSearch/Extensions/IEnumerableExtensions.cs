/*
 * Chaining helpers for the search panels. Each helper returns its input untouched when its filter
 * is inactive, so a panel can apply every criterion in one chain. Where keeps the filtering
 * deferred until the result is enumerated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Norvatec.Framework.GameObjects;

namespace Norvatec.Mvvm.ViewModels.AdvancedSearch.Extensions
{
    internal static partial class IEnumerableExtensions
    {
        public static IEnumerable<T> ApplyFilters<T>(this IEnumerable<T> items, IItemFilter<T> filters)
        {
            return items == null
                ? null
                : (filters == null ? items : filters.Filter(items));
        }

        public static IEnumerable<T> Filter<T>(this IEnumerable<T> items, bool value, Func<T, bool> condition)
        {
            return value && condition != null ? items.Where(condition) : items;
        }

        /// <summary>
        /// Any value, true or false, turns the condition on, and only null leaves the items as they
        /// are. The value is not passed to the condition, so the condition has to read the flag
        /// itself.
        /// </summary>
        public static IEnumerable<T> Filter<T>(this IEnumerable<T> items, bool? value, Func<T, bool> condition)
        {
            return value.HasValue && condition != null ? items.Where(condition) : items;
        }

        public static IEnumerable<T> FilterRange<T>(this IEnumerable<T> items, RangeValues range,
            Func<T, int> value, bool ignoreIfRangeIsZero = false)
        {
            return items.Filter(value != null,
                p => CheckIfValueIsWithinRange(range, value(p), ignoreIfRangeIsZero));
        }

        public static IEnumerable<T> FilterRange<T>(this IEnumerable<T> items, RangeValues range,
            Func<T, double> value, bool ignoreIfRangeIsZero = false)
        {
            return items.Filter(value != null,
                p => CheckIfValueIsWithinRange(range, value(p), ignoreIfRangeIsZero));
        }

        /// <summary>
        /// Bounds are inclusive, and a range with Lower above Higher keeps nothing. With
        /// ignoreIfRangeIsZero set, a 0 to 0 range keeps every value; without it, only 0 passes. A
        /// 5 to 5 range keeps only 5 either way.
        /// </summary>
        private static bool CheckIfValueIsWithinRange(RangeValues range, double value, bool ignoreIfRangeIsZero = false)
        {
            return !ignoreIfRangeIsZero || range.Lower != range.Higher || range.Lower != 0
                ? value >= range.Lower && value <= range.Higher
                : true;
        }
    }
}
