/*
 * A templated control that exposes four direct properties: Text, ColorizeText, MinimumValue and
 * MaximumValue. Each property is stored in its own backing field and raised through SetAndRaise,
 * so bindings and styles see the changes. Change handlers subscribed once in the static
 * constructor copy new Text, MinimumValue and MaximumValue values back onto the instance that sent
 * them.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using System;

namespace DordaNix.Controls
{
	public class ComparableHighlightableAttribute : TemplatedControl
	{
		public static readonly DirectProperty<ComparableHighlightableAttribute, string> TextProperty;
		public static readonly DirectProperty<ComparableHighlightableAttribute, bool> ColorizeTextProperty;

		public static readonly DirectProperty<ComparableHighlightableAttribute, double> MinimumValueProperty;

		public static readonly DirectProperty<ComparableHighlightableAttribute, double> MaximumValueProperty;

		private string text;

		private bool colorizeText;

		private double maximumValue;

		private double minimumValue;

		static ComparableHighlightableAttribute()
		{
			// Text binds two-way by default, so edits made through the control flow back to the
			// bound source.
			TextProperty = AvaloniaProperty.RegisterDirect<ComparableHighlightableAttribute, string>(
				nameof(Text),
				getter: a => a.Text,
				setter: (a, b) => a.Text = b,
				unsetValue: "",
				defaultBindingMode: Avalonia.Data.BindingMode.TwoWay
			);

			// The subscription is static and fires for every instance; the handler tells instances
			// apart by the Sender.
			TextProperty.Changed.Subscribe(OnTextChanged);

			ColorizeTextProperty = AvaloniaProperty.RegisterDirect<ComparableHighlightableAttribute, bool>(
				nameof(ColorizeText),
				getter: a => a.ColorizeText,
				setter: (a, b) => a.ColorizeText = b,
				unsetValue: true
			);

			MinimumValueProperty = AvaloniaProperty.RegisterDirect<ComparableHighlightableAttribute, double>(
				name: nameof(MinimumValue),
				getter: a => a.MinimumValue,
				setter: (a, b) => a.MinimumValue = b,
				unsetValue: 0
			);

			MinimumValueProperty.Changed.Subscribe(OnRangeValueChanged);

			MaximumValueProperty = AvaloniaProperty.RegisterDirect<ComparableHighlightableAttribute, double>(
				name: nameof(MaximumValue),
				getter: a => a.MaximumValue,
				setter: (a, b) => a.MaximumValue = b,
				unsetValue: 20
			);

			MaximumValueProperty.Changed.Subscribe(OnRangeValueChanged);
		}

		/// <summary>
		/// Writes the new value back through the setter; SetAndRaise raises only when the value
		/// differs, so the write does not recurse.
		/// </summary>
		private static void OnTextChanged(AvaloniaPropertyChangedEventArgs a)
		{
			if (a.Sender is ComparableHighlightableAttribute newAttribute)
			{
				if (a.Property == TextProperty)
				{
					newAttribute.Text = a.NewValue as string;
				}
			}
		}

		/// <summary>
		/// One handler serves both range properties and picks the branch by comparing the changed
		/// property.
		/// </summary>
		private static void OnRangeValueChanged(AvaloniaPropertyChangedEventArgs a)
		{
			if (a.Sender is ComparableHighlightableAttribute newAttribute)
			{
				if (a.Property == MaximumValueProperty)
				{
					newAttribute.MaximumValue = (double) a.NewValue;
					
					// Returning here keeps a Maximum change from also running the Minimum check.
					return;
				}

				if (a.Property == MinimumValueProperty)
				{
					newAttribute.MinimumValue = (double) a.NewValue;
				}
			}
		}

		public string Text
		{
			get => text;
			set => SetAndRaise(TextProperty, ref text, value); 
		}

		public bool ColorizeText
		{
			get => colorizeText;
			set => SetAndRaise(ColorizeTextProperty, ref colorizeText, value); 
		}

		public double MaximumValue
		{
			get => maximumValue;
			set => SetAndRaise(MaximumValueProperty, ref maximumValue, value); 
		}

		public double MinimumValue
		{
			get => minimumValue;
			set => SetAndRaise(MinimumValueProperty, ref minimumValue, value); 
		}
	}
}
