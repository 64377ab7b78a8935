/*
 * A content container with two styled properties, Mode (default ColorZoneMode.Standard) and
 * CornerRadius (default CornerRadius value). Both are stored in Avalonia's property system, so
 * styles, templates and bindings can set and read them.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;

namespace DordaNix.Controls
{
    public class ColorZone : ContentControl
    {
        /// <summary>
        /// Defines the <see cref="Mode"/> property.
        /// </summary>
        public static readonly StyledProperty<ColorZoneMode> ModeProperty =
            AvaloniaProperty.Register<ColorZone, ColorZoneMode>(nameof(Mode), ColorZoneMode.Standard);

        /// <summary>
        /// Defines the <see cref="CornerRadius"/> property.
        /// </summary>
        public static readonly StyledProperty<CornerRadius> CornerRadiusProperty =
            AvaloniaProperty.Register<ColorZone, CornerRadius>(nameof(CornerRadius));

        /// <summary>
        /// Casts the sender to ColorZone and assigns the event's new value to Mode through its
        /// setter. Any other sender is ignored.
        /// </summary>
        private static void OnModeChanged(AvaloniaPropertyChangedEventArgs e)
        {
            var sender = e.Sender as ColorZone;
            if (sender != null)
            {
                sender.Mode = (ColorZoneMode)e.NewValue;
            }
        }

        /// <summary>
        /// Follows the same pattern as OnModeChanged for CornerRadius, unboxing the new value from
        /// the event arguments.
        /// </summary>
        private static void OnCornerRadiusChanged(AvaloniaPropertyChangedEventArgs e)
        {
            var sender = e.Sender as ColorZone;
            if (sender != null)
            {
                sender.CornerRadius = (CornerRadius)e.NewValue;
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="ColorZone"/>
        /// </summary>
        public ColorZoneMode Mode
        {
            get { return GetValue(ModeProperty); }
            set { SetValue(ModeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the <see cref="ColorZone"/>
        /// </summary>
        public CornerRadius CornerRadius
        {
            get { return GetValue(CornerRadiusProperty); }
            set { SetValue(CornerRadiusProperty, value); }
        }
    }
}
