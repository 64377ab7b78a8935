/*
 * Holds the settings for an up-down control that edits a numeric range: a lower and a higher
 * value, their bounds, a step size and a format string, with the visuals coming from a control
 * template. The five numbers are direct properties backed by private fields. FormatString is a
 * styled property and so can also be set by a style. Values are stored as given: nothing here
 * clamps them to Minimum and Maximum or keeps LowerValue at or below HigherValue.
 */
using Avalonia;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Input;
using Avalonia.Interactivity;
using System.Diagnostics.CodeAnalysis;

namespace DordaNix.Controls
{
    public class RangeNumericUpDown : TemplatedControl
    {
        /// <summary>
        /// Registered without a default, so FormatString reads null until it is set.
        /// </summary>
        public static readonly StyledProperty<string> FormatStringProperty =
            AvaloniaProperty.Register<RangeNumericUpDown, string>(nameof(FormatString));

        /// <summary>
        /// Backing fields for the direct properties. All start at 0.0, so a new control has an
        /// empty range and a zero step until these are set.
        /// </summary>
        private double minimum, maximum, increment, lowerValue, higherValue;

        /// <summary>
        /// The getter and setter lambdas route property-system reads and writes, such as bindings
        /// and XAML attributes, through the CLR wrappers below.
        /// </summary>
        public static readonly DirectProperty<RangeNumericUpDown, double> MinimumProperty =
            AvaloniaProperty.RegisterDirect<RangeNumericUpDown, double>(
                nameof(Minimum),
                o => o.Minimum,
                (o, v) => o.Minimum = v);

        public static readonly DirectProperty<RangeNumericUpDown, double> MaximumProperty =
            AvaloniaProperty.RegisterDirect<RangeNumericUpDown, double>(
                nameof(Maximum),
                o => o.Maximum,
                (o, v) => o.Maximum = v);

        public static readonly DirectProperty<RangeNumericUpDown, double> IncrementProperty =
            AvaloniaProperty.RegisterDirect<RangeNumericUpDown, double>(
                nameof(Increment),
                o => o.Increment,
                (o, v) => o.Increment = v);

        public static readonly DirectProperty<RangeNumericUpDown, double> LowerValueProperty =
            AvaloniaProperty.RegisterDirect<RangeNumericUpDown, double>(
                nameof(LowerValue),
                o => o.LowerValue,
                (o, v) => o.LowerValue = v);

        public static readonly DirectProperty<RangeNumericUpDown, double> HigherValueProperty =
            AvaloniaProperty.RegisterDirect<RangeNumericUpDown, double>(
                nameof(HigherValue),
                o => o.HigherValue,
                (o, v) => o.HigherValue = v);

        public string FormatString
        {
            get => GetValue(FormatStringProperty);
            set => SetValue(FormatStringProperty, value);
        }

        public double Minimum
        {
            get => minimum;
            // SetAndRaise writes the field and raises a change notification only when the new
            // value differs, so assigning the current value notifies no one.
            set => SetAndRaise(MinimumProperty, ref minimum, value);
        }

        public double Maximum
        {
            get => maximum;
            set => SetAndRaise(MaximumProperty, ref maximum, value);
        }

        public double Increment
        {
            get => increment;
            set => SetAndRaise(IncrementProperty, ref increment, value);
        }

        public double LowerValue
        {
            get => lowerValue;
            // LowerValue and HigherValue are set independently, and changing one never adjusts the
            // other.
            set => SetAndRaise(LowerValueProperty, ref lowerValue, value);
        }

        public double HigherValue
        {
            get => higherValue;
            set => SetAndRaise(HigherValueProperty, ref higherValue, value);
        }
    }
}
