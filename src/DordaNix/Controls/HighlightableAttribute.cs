/*
 * A templated control with a single two-way Text direct property, backed by a field and raised
 * through SetAndRaise. A static change handler copies each new value back onto the instance that
 * sent it.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using System;

namespace DordaNix.Controls
{
	public class HighlightableAttribute : TemplatedControl
	{
		public static readonly DirectProperty<HighlightableAttribute, string> TextProperty;

		private string text;

		static HighlightableAttribute()
		{
			TextProperty = AvaloniaProperty.RegisterDirect<HighlightableAttribute, string>(
				nameof(Text),
				getter: a => a.Text,
				setter: (a, b) => a.Text = b,
				unsetValue: "",
				defaultBindingMode: Avalonia.Data.BindingMode.TwoWay
			);

			TextProperty.Changed.Subscribe(OnTextChanged);
		}

		/// <summary>
		/// An equal value written back through SetAndRaise raises nothing, so this handler does not
		/// loop.
		/// </summary>
		private static void OnTextChanged(AvaloniaPropertyChangedEventArgs a)
		{
			if (a.Sender is HighlightableAttribute newAttribute)
			{
				if (a.Property == TextProperty)
				{
					newAttribute.Text = a.NewValue as string;
				}
			}
		}

		public string Text
		{
			get => text;
			set => SetAndRaise(TextProperty, ref text, value); 
		}
	}
}
