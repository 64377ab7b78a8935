using System.Windows.Input;
using Avalonia;
using Avalonia.Media;

namespace DordaNix.Controls
{
    /// <summary>
    /// The two custom buttons and the custom toggle that the markup sets on a group box: each button
    /// has an icon (a PackIconKind name), a switch and a command; the toggle has an icon, a tooltip
    /// and a brush for each state, a switch, its state and a command.
    /// </summary>
    public partial class GroupBoxWithButtons
    {
        public static readonly StyledProperty<string> CustomButton1IconProperty =
            AvaloniaProperty.Register<GroupBoxWithButtons, string>(nameof(CustomButton1Icon));

        public static readonly StyledProperty<bool> CustomButton1EnabledProperty =
            AvaloniaProperty.Register<GroupBoxWithButtons, bool>(nameof(CustomButton1Enabled));

        public static readonly StyledProperty<ICommand> CustomButton1CommandProperty =
            AvaloniaProperty.Register<GroupBoxWithButtons, ICommand>(nameof(CustomButton1Command));

        public static readonly StyledProperty<string> CustomButton2IconProperty =
            AvaloniaProperty.Register<GroupBoxWithButtons, string>(nameof(CustomButton2Icon));

        public static readonly StyledProperty<bool> CustomButton2EnabledProperty =
            AvaloniaProperty.Register<GroupBoxWithButtons, bool>(nameof(CustomButton2Enabled));

        public static readonly StyledProperty<ICommand> CustomButton2CommandProperty =
            AvaloniaProperty.Register<GroupBoxWithButtons, ICommand>(nameof(CustomButton2Command));

        public static readonly StyledProperty<string> CustomToggle1CheckedIconProperty =
            AvaloniaProperty.Register<GroupBoxWithButtons, string>(nameof(CustomToggle1CheckedIcon));

        public static readonly StyledProperty<string> CustomToggle1UncheckedIconProperty =
            AvaloniaProperty.Register<GroupBoxWithButtons, string>(nameof(CustomToggle1UncheckedIcon));

        public static readonly StyledProperty<bool> CustomToggle1EnabledProperty =
            AvaloniaProperty.Register<GroupBoxWithButtons, bool>(nameof(CustomToggle1Enabled));

        public static readonly StyledProperty<bool> CustomToggle1IsCheckedProperty =
            AvaloniaProperty.Register<GroupBoxWithButtons, bool>(nameof(CustomToggle1IsChecked));

        public static readonly StyledProperty<ICommand> CustomToggle1CommandProperty =
            AvaloniaProperty.Register<GroupBoxWithButtons, ICommand>(nameof(CustomToggle1Command));

        public static readonly StyledProperty<string> CustomToggle1CheckedToolTipProperty =
            AvaloniaProperty.Register<GroupBoxWithButtons, string>(nameof(CustomToggle1CheckedToolTip));

        public static readonly StyledProperty<string> CustomToggle1UncheckedToolTipProperty =
            AvaloniaProperty.Register<GroupBoxWithButtons, string>(nameof(CustomToggle1UncheckedToolTip));

        public static readonly StyledProperty<IBrush> CustomToggle1CheckedBrushProperty =
            AvaloniaProperty.Register<GroupBoxWithButtons, IBrush>(nameof(CustomToggle1CheckedBrush));

        public static readonly StyledProperty<IBrush> CustomToggle1UncheckedBrushProperty =
            AvaloniaProperty.Register<GroupBoxWithButtons, IBrush>(nameof(CustomToggle1UncheckedBrush));

        public string CustomButton1Icon { get => GetValue(CustomButton1IconProperty); set => SetValue(CustomButton1IconProperty, value); }
        public bool CustomButton1Enabled { get => GetValue(CustomButton1EnabledProperty); set => SetValue(CustomButton1EnabledProperty, value); }
        public ICommand CustomButton1Command { get => GetValue(CustomButton1CommandProperty); set => SetValue(CustomButton1CommandProperty, value); }
        public string CustomButton2Icon { get => GetValue(CustomButton2IconProperty); set => SetValue(CustomButton2IconProperty, value); }
        public bool CustomButton2Enabled { get => GetValue(CustomButton2EnabledProperty); set => SetValue(CustomButton2EnabledProperty, value); }
        public ICommand CustomButton2Command { get => GetValue(CustomButton2CommandProperty); set => SetValue(CustomButton2CommandProperty, value); }
        public string CustomToggle1CheckedIcon { get => GetValue(CustomToggle1CheckedIconProperty); set => SetValue(CustomToggle1CheckedIconProperty, value); }
        public string CustomToggle1UncheckedIcon { get => GetValue(CustomToggle1UncheckedIconProperty); set => SetValue(CustomToggle1UncheckedIconProperty, value); }
        public bool CustomToggle1Enabled { get => GetValue(CustomToggle1EnabledProperty); set => SetValue(CustomToggle1EnabledProperty, value); }
        public bool CustomToggle1IsChecked { get => GetValue(CustomToggle1IsCheckedProperty); set => SetValue(CustomToggle1IsCheckedProperty, value); }
        public ICommand CustomToggle1Command { get => GetValue(CustomToggle1CommandProperty); set => SetValue(CustomToggle1CommandProperty, value); }
        public string CustomToggle1CheckedToolTip { get => GetValue(CustomToggle1CheckedToolTipProperty); set => SetValue(CustomToggle1CheckedToolTipProperty, value); }
        public string CustomToggle1UncheckedToolTip { get => GetValue(CustomToggle1UncheckedToolTipProperty); set => SetValue(CustomToggle1UncheckedToolTipProperty, value); }
        public IBrush CustomToggle1CheckedBrush { get => GetValue(CustomToggle1CheckedBrushProperty); set => SetValue(CustomToggle1CheckedBrushProperty, value); }
        public IBrush CustomToggle1UncheckedBrush { get => GetValue(CustomToggle1UncheckedBrushProperty); set => SetValue(CustomToggle1UncheckedBrushProperty, value); }
    }
}
