/*
 * A tab item that takes TabItem's styles, adds an icon-kind attached property usable on any
 * Control, and exposes its Tag through ITabItem.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Styling;
using System;

namespace DordaNix.Controls
{
    public class FmrteTabItem : TabItem, ITabItem, IStyleable
    {
        /// <summary>
        /// Returning TabItem as the style key makes existing TabItem styles and templates apply to
        /// this subclass.
        /// </summary>
        protected override Type StyleKeyOverride => typeof(TabItem);

        /// <summary>
        /// Defaults to PackIconKind.None.
        /// </summary>
        public static readonly AttachedProperty<PackIconKind> IconKindProperty =
            AvaloniaProperty.RegisterAttached<FmrteTabItem, Control, PackIconKind>("IconKind", PackIconKind.None);

        public static PackIconKind GetIconKind(Control element)
        {
            return element.GetValue(IconKindProperty);
        }

        public static void SetIconKind(Control element, PackIconKind value)
        {
            element.SetValue(IconKindProperty, value);
        }

        object? ITabItem.Tag
        {
            get { return Tag; }
            set { Tag = value; }
        }
    }
}
