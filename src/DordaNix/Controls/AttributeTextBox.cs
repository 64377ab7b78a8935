/*
 * A TextBox for numeric attribute values that colors its text by value band and flags values
 * outside a configurable range. Changes to Text, MaximumValue or MinimumValue all go through class
 * handlers into ApplyTextColor. ApplyTextColor first clears validation errors, then parses Text
 * and picks a brush from NorvatecColors for the first band the value falls in. Only when no band
 * applies does it check the range and set a DataValidationErrors error.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Styling;
using DordaNix.Helpers;

namespace DordaNix.Controls
{
    public class AttributeTextBox : TextBox, IStyleable
    {
        public static readonly StyledProperty<bool> ColorizeTextProperty =
            AvaloniaProperty.Register<AttributeTextBox, bool>(nameof(ColorizeText), true);

        /// <summary>
        /// Defines the <see cref="MaximumValue"/> property.
        /// </summary>
        public static readonly StyledProperty<int> MaximumValueProperty =
            AvaloniaProperty.Register<AttributeTextBox, int>(nameof(MaximumValue), 100);

        /// <summary>
        /// Defines the <see cref="MinimumValue"/> property.
        /// </summary>
        public static readonly StyledProperty<int> MinimumValueProperty =
            AvaloniaProperty.Register<AttributeTextBox, int>(nameof(MinimumValue), 1);

        /// <summary>
        /// Makes styles and the theme written for TextBox apply to this subclass, because Avalonia
        /// matches styles by this key rather than by the runtime type.
        /// </summary>
        Type IStyleable.StyleKey => typeof(TextBox);

        /// <summary>
        /// Registered once for the type, the handlers then run for every instance on each change of
        /// these properties, including changes made by bindings or styles.
        /// </summary>
        static AttributeTextBox()
        {
            TextProperty.Changed.AddClassHandler<AttributeTextBox>((x, e) => OnTextChanged(e));
            MaximumValueProperty.Changed.AddClassHandler<AttributeTextBox>((x, e) => OnRangeValueChanged(e));
            MinimumValueProperty.Changed.AddClassHandler<AttributeTextBox>((x, e) => OnRangeValueChanged(e));
        }

        private static void OnTextChanged(AvaloniaPropertyChangedEventArgs e)
        {
            var sender = e.Sender as AttributeTextBox;
            if (sender != null)
            {
                sender.ApplyTextColor();
            }
        }

        /// <summary>
        /// Routes a range change to the matching virtual hook by comparing the changed property, so
        /// a subclass can override each bound separately.
        /// </summary>
        private static void OnRangeValueChanged(AvaloniaPropertyChangedEventArgs e)
        {
            var sender = e.Sender as AttributeTextBox;
            if (sender != null)
            {
                if (e.Property == MaximumValueProperty)
                {
                    var value = (int)e.NewValue;
                    sender.OnMaximumValueChanged(value);
                }
                else if (e.Property == MinimumValueProperty)
                {
                    var value = (int)e.NewValue;
                    sender.OnMinimumValueChanged(value);
                }
            }
        }

        protected virtual void OnMaximumValueChanged(int newValue)
        {
            MaximumValue = newValue;
            ApplyTextColor();
        }

        protected virtual void OnMinimumValueChanged(int newValue)
        {
            MinimumValue = newValue;
            ApplyTextColor();
        }

        public bool ColorizeText
        {
            get { return GetValue(ColorizeTextProperty); }
            set { SetValue(ColorizeTextProperty, value); }
        }

        public int MaximumValue
        {
            get { return GetValue(MaximumValueProperty); }
            set { SetValue(MaximumValueProperty, value); }
        }

        public int MinimumValue
        {
            get { return GetValue(MinimumValueProperty); }
            set { SetValue(MinimumValueProperty, value); }
        }

        /// <summary>
        /// Clearing first means an earlier range error goes away as soon as the text is
        /// re-evaluated. Text that does not parse leaves Foreground as it was.
        /// </summary>
        private void ApplyTextColor()
        {
            DataValidationErrors.ClearErrors(this);
            if (ColorizeText)
            {
                const bool testLowestValueToFive = true;
                const bool breakPossibilityIntoFifteen = true;
                // Both flags are constant true, so the bands are fixed at 5, 10, 15 and 20
                // whatever MinimumValue and MaximumValue are.
                var lowest = testLowestValueToFive ? 5 : 25;
                var normalLimit = breakPossibilityIntoFifteen ? 10 : 50;
                var goodLimit = breakPossibilityIntoFifteen ? 15 : 75;
                var max = breakPossibilityIntoFifteen ? 20 : 100;

                // Bands are tested in order and the first match returns. For example, 12 fails 5
                // and 10 but passes 15, so it gets the good brush. A band whose brush is null is
                // skipped, and the next wider band is tried.
                if (int.TryParse(Text, out var value))
                {
                    if (value <= lowest && NorvatecColors.ProfileColors_low_attribute != null)
                    {
                        Foreground = NorvatecColors.ProfileColors_low_attribute;
                        return;
                    }
                    if (value <= normalLimit && NorvatecColors.ProfileColors_normal_attribute != null)
                    {
                        Foreground = NorvatecColors.ProfileColors_normal_attribute;
                        return;
                    }
                    if (value <= goodLimit && NorvatecColors.ProfileColors_good_attribute != null)
                    {
                        Foreground = NorvatecColors.ProfileColors_good_attribute;
                        return;
                    }
                    if (value <= max && NorvatecColors.ProfileColors_excellent_attribute != null)
                    {
                        Foreground = NorvatecColors.ProfileColors_excellent_attribute;
                        return;
                    }

                    // This is reached only when no band matched, such as any value above 20. With
                    // the defaults of 1 and 100, 25 sets no error while 150 reports the maximum. A
                    // value below MinimumValue is flagged only when every band it fits has a null
                    // brush.
                    if (value > MaximumValue)
                    {
                        DataValidationErrors.SetError(this, new Exception($"Value should not be greater than {MaximumValue}"));
                    }
                    else if (value < MinimumValue)
                    {
                        DataValidationErrors.SetError(this, new Exception($"Value should not be lesser than {MinimumValue}"));
                    }
                }
            }
        }
    }
}
