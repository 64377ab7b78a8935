/*
 * A button that steps an integer position on each click, capped at 20. PositionValue is coerced
 * against MinimumValue whenever it is written. The click handler adds IncrementValue and either
 * stops at the cap or, when RotatePositionValue is set, wraps back to MinimumValue once the cap
 * has been reached.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Interactivity;
using System;

namespace DordaNix.Controls
{
    public class PlayerPosition : Button
    {
        private const int MaximumValue = 20;
        /// <summary>
        /// Coercion keeps a value of at least MinimumValue and replaces a lower one with
        /// MinimumValue. For example, with MinimumValue 1, setting 0 yields 1. Objects that are not
        /// a PlayerPosition pass through unchanged.
        /// </summary>
        public static readonly StyledProperty<int> PositionValueProperty =
            AvaloniaProperty.Register<PlayerPosition, int>(nameof(PositionValue), coerce: (o, value) => o is not PlayerPosition element ? value :
                (value <= MaximumValue ||
                 value > 0) &&
                element.MinimumValue <= value
                    ? value
                    : element.MinimumValue);

        /// <summary>
        /// IncrementValue and MinimumValue both default to 1, so by default each click adds 1.
        /// </summary>
        public static readonly StyledProperty<int> IncrementValueProperty =
            AvaloniaProperty.Register<PlayerPosition, int>(nameof(IncrementValue), 1);

        public static readonly StyledProperty<int> MinimumValueProperty =
            AvaloniaProperty.Register<PlayerPosition, int>(nameof(MinimumValue), 1);

        public static readonly StyledProperty<bool> ShowGrayPositionsProperty =
            AvaloniaProperty.Register<PlayerPosition, bool>(nameof(ShowGrayPositions));

        public static readonly StyledProperty<bool> RotatePositionValueProperty =
            AvaloniaProperty.Register<PlayerPosition, bool>(nameof(RotatePositionValue));

        /// <summary>
        /// Subscribing in the constructor makes every click step the value without any binding or
        /// command.
        /// </summary>
        public PlayerPosition()
        {
            Click += PlayerPosition_Click;
        }

        public bool ShowGrayPositions
        {
            get => GetValue(ShowGrayPositionsProperty);
            set => SetValue(ShowGrayPositionsProperty, value);
        }

        public bool RotatePositionValue
        {
            get => GetValue(RotatePositionValueProperty);
            set => SetValue(RotatePositionValueProperty, value);
        }

        public int PositionValue
        {
            get => GetValue(PositionValueProperty);
            set => SetValue(PositionValueProperty, value);
        }

        public int IncrementValue
        {
            get => GetValue(IncrementValueProperty);
            set => SetValue(IncrementValueProperty, value);
        }

        public int MinimumValue
        {
            get => GetValue(MinimumValueProperty);
            set => SetValue(MinimumValueProperty, value);
        }

        private void PlayerPosition_Click(object? sender, RoutedEventArgs e)
        {
            int newValue;
            // With rotation, a value below the cap is clamped to 20 rather than wrapped. For
            // example, from 19 with increment 3, the sum 22 becomes 20. Only the next click,
            // starting at 20, exceeds the cap and wraps to MinimumValue.
            if (RotatePositionValue)
            {
                newValue = PositionValue + IncrementValue;
                if (PositionValue < MaximumValue)
                {
                    if (newValue > MaximumValue)
                        newValue = MaximumValue;
                }
                else if (newValue > MaximumValue)
                {
                    newValue = MinimumValue;
                }
            }
            else
            {
                // Without rotation the value saturates. For example, from 18 with increment 5 it
                // becomes 20, and every later click leaves it at 20.
                newValue = Math.Min(PositionValue + IncrementValue, MaximumValue);
            }

            // Written at LocalValue priority, so it replaces a value set locally on PositionValue.
            SetValue(PositionValueProperty, newValue, BindingPriority.LocalValue);
        }


        /// <summary>
        /// Writes the event's new value back through the PositionValue setter, casting NewValue to
        /// int. Events from other senders are ignored.
        /// </summary>
        private static void OnPositionPropertyChanged(AvaloniaPropertyChangedEventArgs e)
        {
            var source = e.Sender as PlayerPosition;

            void M1()
            {
                source.PositionValue = (int)e.NewValue;
            }

            if (source != null)
                M1();
        }

        /// <summary>
        /// Same pattern for IncrementValue: NewValue is cast to int and written through the CLR
        /// setter when the sender is a PlayerPosition.
        /// </summary>
        private static void OnIncrementValuePropertyChanged(AvaloniaPropertyChangedEventArgs e)
        {
            var source = e.Sender as PlayerPosition;

            void M1()
            {
                source.IncrementValue = (int)e.NewValue;
            }

            if (source != null)
                M1();
        }
    }
}
