/*
 * Fluent helpers that mass edits use to rewrite values across a sequence of objects in place.
 * Apply hands a sequence to a filter chain, SetValue runs an action on each item, and the
 * ChangeValue overloads read a number through one delegate, compute its replacement from a
 * SetValue setting in GetNewValue, and write it back through another. Every helper except Apply
 * returns the same sequence it received, so calls chain, and each step enumerates the whole
 * sequence before the next starts. A setting whose mode is None makes ChangeValue return at once
 * without enumerating.
 */
using System;
using System.Collections.Generic;

namespace Norvatec.Mvvm.ViewModels.MassEdit.Extensions
{
    internal static class IEnumerableExtensions
    {
        /// <summary>
        /// Null items come back as null, and a null chain leaves the sequence as given, so callers
        /// can pass a panel that is not set.
        /// </summary>
        public static IEnumerable<T> Apply<T>(this IEnumerable<T> items, IItemFilterChain<T> filters)
        {
            if (items == null)
            {
                return null;
            }

            if (filters == null)
            {
                return items;
            }

            return filters.Apply(items);
        }

        /// <summary>
        /// When condition is false the action never runs and the sequence is not enumerated; when
        /// true, each item is visited once and the same sequence is returned, so a deferred query
        /// source runs again in the next chained step.
        /// </summary>
        public static IEnumerable<T> SetValue<T>(this IEnumerable<T> items, bool condition, Action<T> setValue)
        {
            if (condition)
            {
                foreach (var i in items)
                {
                    setValue(i);
                }
            }

            return items;
        }

        /// <summary>
        /// Unconditional form: every item gets the action.
        /// </summary>
        public static IEnumerable<T> SetValue<T>(this IEnumerable<T> items, Action<T> setValue)
        {
            foreach (var i in items)
            {
                setValue(i);
            }

            return items;
        }


        /// <summary>
        /// Filtered form: only items for which condition returns true are read, recalculated and
        /// written, and the rest keep their values. A setting of None skips the loop, so condition
        /// and the delegates are never called.
        /// </summary>
        public static IEnumerable<T> ChangeValue<T>
            (
                this IEnumerable<T> items,
                SetValue newValueSettings,
                Func<T, bool> condition,
                Func<T, long> currentValue,
                Action<T, long> setValue
            )
        {
            if (newValueSettings.ValueType == Enums.SetValueType.None)
            {
                return items;
            }

            foreach (var i in items)
            {
                if (condition(i))
                {
                    var value = GetNewValue(newValueSettings, currentValue(i));

                    setValue(i, value);
                }
            }

            return items;
        }

        public static IEnumerable<T> ChangeValue<T>
            (
                this IEnumerable<T> items,
                SetValue newValueSettings,
                Func<T, bool> condition,
                Func<T, float> currentValue,
                Action<T, float> setValue
            )
        {
            if (newValueSettings.ValueType == Enums.SetValueType.None)
            {
                return items;
            }

            foreach (var i in items)
            {
                if (condition(i))
                {
                    var value = GetNewValue(newValueSettings, currentValue(i));

                    setValue(i, value);
                }
            }

            return items;
        }

        public static IEnumerable<T> ChangeValue<T>
            (
                this IEnumerable<T> items,
                SetValue newValueSettings,
                Func<T, bool> condition,
                Func<T, int> currentValue,
                Action<T, int> setValue
            )
        {
            if (newValueSettings.ValueType == Enums.SetValueType.None)
            {
                return items;
            }

            foreach (var i in items)
            {
                if (condition(i))
                {
                    // The int widens to long, so the long GetNewValue does the math, and the cast
                    // narrows the result back to int.
                    var value = (int)GetNewValue(newValueSettings, currentValue(i));

                    setValue(i, value);
                }
            }

            return items;
        }

        public static IEnumerable<T> ChangeValue<T>
            (
                this IEnumerable<T> items,
                SetValue newValueSettings,
                Func<T, bool> condition,
                Func<T, byte> currentValue,
                Action<T, byte> setValue
            )
        {
            if (newValueSettings.ValueType == Enums.SetValueType.None)
            {
                return items;
            }

            foreach (var i in items)
            {
                if (condition(i))
                {
                    // Byte values also go through the long GetNewValue; a Set value outside 0 to
                    // 255 is not clamped there, so the byte cast alone decides what is stored.
                    var value = (byte)GetNewValue(newValueSettings, currentValue(i));

                    setValue(i, value);
                }
            }

            return items;
        }

        /// <summary>
        /// The unfiltered forms below match the ones above but change every item in the sequence.
        /// </summary>
        public static IEnumerable<T> ChangeValue<T>
            (
                this IEnumerable<T> items,
                SetValue newValueSettings,
                Func<T, long> currentValue,
                Action<T, long> setValue
            )
        {
            if (newValueSettings.ValueType == Enums.SetValueType.None)
            {
                return items;
            }

            foreach (var i in items)
            {
                var value = GetNewValue(newValueSettings, currentValue(i));

                setValue(i, value);
            }

            return items;
        }

        public static IEnumerable<T> ChangeValue<T>
            (
                this IEnumerable<T> items,
                SetValue newValueSettings,
                Func<T, float> currentValue,
                Action<T, float> setValue
            )
        {
            if (newValueSettings.ValueType == Enums.SetValueType.None)
            {
                return items;
            }

            foreach (var i in items)
            {
                var value = GetNewValue(newValueSettings, currentValue(i));

                setValue(i, value);
            }

            return items;
        }

        public static IEnumerable<T> ChangeValue<T>
            (
                this IEnumerable<T> items,
                SetValue newValueSettings,
                Func<T, int> currentValue,
                Action<T, int> setValue
            )
        {
            if (newValueSettings.ValueType == Enums.SetValueType.None)
            {
                return items;
            }

            foreach (var i in items)
            {
                var value = (int)GetNewValue(newValueSettings, currentValue(i));

                setValue(i, value);
            }

            return items;
        }

        public static IEnumerable<T> ChangeValue<T>
            (
                this IEnumerable<T> items,
                SetValue newValueSettings,
                Func<T, short> currentValue,
                Action<T, short> setValue
            )
        {
            if (newValueSettings.ValueType == Enums.SetValueType.None)
            {
                return items;
            }

            foreach (var i in items)
            {
                // Short values use the long calculation too and are narrowed on the way back.
                var value = (short)GetNewValue(newValueSettings, currentValue(i));

                setValue(i, value);
            }

            return items;
        }

        public static IEnumerable<T> ChangeValue<T>
            (
                this IEnumerable<T> items,
                SetValue newValueSettings,
                Func<T, byte> currentValue,
                Action<T, byte> setValue
            )
        {
            if (newValueSettings.ValueType == Enums.SetValueType.None)
            {
                return items;
            }

            foreach (var i in items)
            {
                var value = (byte)GetNewValue(newValueSettings, currentValue(i));

                setValue(i, value);
            }

            return items;
        }

        public static IEnumerable<T> ChangeValue<T>
            (
                this IEnumerable<T> items,
                SetValue newValueSettings,
                Func<T, sbyte> currentValue,
                Action<T, sbyte> setValue
            )
        {
            if (newValueSettings.ValueType == Enums.SetValueType.None)
            {
                return items;
            }

            foreach (var i in items)
            {
                // Same pattern for sbyte, the type the personality attributes are cast to when
                // written.
                var value = (sbyte)GetNewValue(newValueSettings, currentValue(i));

                setValue(i, value);
            }

            return items;
        }

        /// <summary>
        /// Set mode returns Value as given, with no clamping. Any other mode adds Value to the
        /// current number in double, caps the sum at Maximum, then raises it to RawMinimumValue,
        /// and truncates toward zero. None never arrives here, since every caller returns first.
        /// Example: current 18, Value 5, Maximum 20 gives 23, which returns 20; a sum of 12.7 would
        /// return 12.
        /// </summary>
        private static long GetNewValue(SetValue newValueSettings, long currentValue)
        {
            switch (newValueSettings.ValueType)
            {
                case Enums.SetValueType.Set:
                    return (long)newValueSettings.Value;
                default:
                    double value = currentValue + newValueSettings.Value;

                    // Maximum is tested first, so a sum above Maximum returns Maximum even if
                    // RawMinimumValue were higher.
                    if (value > newValueSettings.Maximum)
                    {
                        return (long)newValueSettings.Maximum;
                    }

                    if (value < newValueSettings.RawMinimumValue)
                    {
                        return (long)newValueSettings.RawMinimumValue;
                    }

                    return (long)value;
            }
        }

        /// <summary>
        /// Float counterpart: the sum is formed in double and each result, including the bounds, is
        /// narrowed to float on return, so any precision beyond float is lost.
        /// </summary>
        private static float GetNewValue(SetValue newValueSettings, float currentValue)
        {
            switch (newValueSettings.ValueType)
            {
                case Enums.SetValueType.Set:
                    return (float)newValueSettings.Value;
                default:
                    double value = currentValue + newValueSettings.Value;

                    if (value > newValueSettings.Maximum)
                    {
                        return (float)newValueSettings.Maximum;
                    }

                    if (value < newValueSettings.RawMinimumValue)
                    {
                        return (float)newValueSettings.RawMinimumValue;
                    }

                    return (float)value;
            }
        }
    }
}
