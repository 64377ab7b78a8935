/*
 * A templated numeric input whose range, step, current value and value type are direct properties
 * backed by private fields, plus a styled FormatString. SetAndRaise stores each value in its field
 * and raises a change notification only when the new value differs, which keeps bindings updated
 * without extra storage. The setters store values as given, without clamping Value to Minimum and
 * Maximum. The doubles all start at 0.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Norvatec.Mvvm.ViewModels.MassEdit.Enums;
using System.Collections.Generic;
using System.Linq;

namespace DordaNix.Controls
{
    public class NumericUpDownByType : TemplatedControl
    {
        public static readonly StyledProperty<string> FormatStringProperty = AvaloniaProperty.Register<NumericUpDownByType, string>(nameof(FormatString));
        /// <summary>
        /// These are the backing fields for the direct properties. The registered getter lambdas
        /// read them, and they are written only through SetAndRaise in the CLR setters.
        /// </summary>
        private double minimum;
        private double maximum;
        private double increment;
        private double value;
        private SetValueType valueType;

        /// <summary>
        /// Registering both a getter and a setter lambda makes each direct property writable from
        /// bindings, not only readable.
        /// </summary>
        public static readonly DirectProperty<NumericUpDownByType, double> MinimumProperty =
            AvaloniaProperty.RegisterDirect<NumericUpDownByType, double>(
                nameof(Minimum),
                o => o.Minimum,
                (o, v) => o.Minimum = v);

        public static readonly DirectProperty<NumericUpDownByType, double> MaximumProperty =
            AvaloniaProperty.RegisterDirect<NumericUpDownByType, double>(
                nameof(Maximum),
                o => o.Maximum,
                (o, v) => o.Maximum = v);

        public static readonly DirectProperty<NumericUpDownByType, double> IncrementProperty =
            AvaloniaProperty.RegisterDirect<NumericUpDownByType, double>(
                nameof(Increment),
                o => o.Increment,
                (o, v) => o.Increment = v);

        public static readonly DirectProperty<NumericUpDownByType, double> ValueProperty =
            AvaloniaProperty.RegisterDirect<NumericUpDownByType, double>(
                nameof(Value),
                o => o.Value,
                (o, v) => o.Value = v);

        public static readonly DirectProperty<NumericUpDownByType, SetValueType> ValueTypeProperty =
            AvaloniaProperty.RegisterDirect<NumericUpDownByType, SetValueType>(
                nameof(ValueType),
                o => o.ValueType,
                (o, v) => o.ValueType = v);

        public string FormatString
        {
            get => GetValue(FormatStringProperty);
            set => SetValue(FormatStringProperty, value);
        }

        /// <summary>
        /// Lists every SetValueType member, for example as an item source. GetValues runs once at
        /// type initialisation, while Cast is deferred and walks that same array on each
        /// enumeration.
        /// </summary>
        public static IEnumerable<SetValueType> Types =
            System.Enum.GetValues(typeof(SetValueType)).Cast<SetValueType>();

        public double Minimum
        {
            get => minimum;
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

        public double Value
        {
            // Inside a getter, value names the field. In the setter it is the incoming parameter,
            // so the field has to be written as this.value.
            get => value;
            set => SetAndRaise(ValueProperty, ref this.value, value);
        }

        public SetValueType ValueType
        {
            get => valueType;
            set => SetAndRaise(ValueTypeProperty, ref valueType, value);
        }
    }
}
