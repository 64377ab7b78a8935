/*
 * A progress bar that shows a signed difference as a magnitude and a direction. Setting Difference
 * stores it, sets IsInverted when the value is negative, and sets the inherited Value to half the
 * absolute difference. Changes to Maximum re-apply the current Difference so that Value is worked
 * out again.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using System;

namespace DordaNix.Controls
{
	public class DiffProgressBar : ProgressBar
	{
		public static readonly DirectProperty<DiffProgressBar, double> DifferenceProperty;
		public static readonly DirectProperty<DiffProgressBar, bool> IsInvertedProperty;

		protected override Type StyleKeyOverride => typeof(DiffProgressBar);

		private double difference;

		private bool isInverted;

		static DiffProgressBar()
		{
			DifferenceProperty = AvaloniaProperty.RegisterDirect<DiffProgressBar, double>(
				nameof(Difference),
				getter: a => a.Difference,
				setter: (a, b) => a.Difference = b,
				unsetValue: 0,
				defaultBindingMode: Avalonia.Data.BindingMode.TwoWay
			);

			DifferenceProperty.Changed.Subscribe(OnDifferenceChanged);

			// MaximumProperty belongs to the base progress bar, so this handler also hears other
			// bars; the Sender check in the handler filters them out.
			MaximumProperty.Changed.Subscribe(OnDifferenceChanged);

			IsInvertedProperty = AvaloniaProperty.RegisterDirect<DiffProgressBar, bool>(
				nameof(IsInverted),
				getter: a => a.IsInverted,
				setter: (a, b) => a.IsInverted = b,
				unsetValue: false,
				defaultBindingMode: Avalonia.Data.BindingMode.TwoWay
			);
		}

		private static void OnDifferenceChanged(AvaloniaPropertyChangedEventArgs a)
		{
			if (a.Sender is DiffProgressBar newBar)
			{
				// For a Maximum change the event's NewValue is the new maximum and not a
				// difference, so the stored Difference is used instead.
				var newValue = a.Property == MaximumProperty ? newBar.Difference : (double) a.NewValue;

				newBar.Difference = newValue;
			}
		}

		public double Difference
		{
			get => difference;
			set 
			{
				SetAndRaise(DifferenceProperty, ref difference, value);

				UpdateDifference(value);
			}
		}

		public bool IsInverted
		{
			get => isInverted;
			set => SetAndRaise(IsInvertedProperty, ref isInverted, value);
		}

		/// <summary>
		/// Example: a difference of -8 sets IsInverted to true and Value to 4; a difference of 6
		/// sets IsInverted to false and Value to 3.
		/// </summary>
		private void UpdateDifference(double newDifference)
		{
			IsInverted = newDifference < 0;
			Value = Math.Abs(newDifference / 2);
		}
	}
}
