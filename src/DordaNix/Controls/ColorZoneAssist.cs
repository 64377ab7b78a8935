/*
 * Provides Mode as an attached property that any Control can carry, defaulting to
 * ColorZoneMode.Standard. It is registered as inheriting, so descendants read the nearest
 * ancestor's value unless they set their own.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Media;

namespace DordaNix.Controls
{
    public static class ColorZoneAssist
    {
        public static ColorZoneMode GetMode(Control control)
        {
            return control.GetValue(ModeProperty);
        }

        public static void SetMode(Control control, ColorZoneMode value)
        {
            control.SetValue(ModeProperty, value);
        }

        /// <summary>
        /// Defines the <see cref="ColorZone.Mode"/> avalonia property.
        /// </summary>
        public static readonly AttachedProperty<ColorZoneMode> ModeProperty =
            AvaloniaProperty.RegisterAttached<Control, ColorZoneMode>("Mode",
                typeof(ColorZoneAssist), ColorZoneMode.Standard, true);
    }
}
