/*
 * A headered content control with a color-zone mode that defaults to Standard. The mode is
 * registered as inheriting, so a nested GroupBox takes its ancestor's Mode unless it sets its own.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Media;

namespace DordaNix.Controls
{
    public class GroupBox : HeaderedContentControl
    {
        public static readonly StyledProperty<ColorZoneMode> ModeProperty =
            AvaloniaProperty.Register<GroupBox, ColorZoneMode>(
                nameof(Mode), ColorZoneMode.Standard, true);

        public ColorZoneMode Mode
        {
            get => GetValue(ModeProperty);
            set => SetValue(ModeProperty, value);
        }
    }
}
