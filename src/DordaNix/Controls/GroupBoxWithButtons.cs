/*
 * A headered content control carrying flags and commands for favourite, increase and decrease
 * buttons, plus a color-zone mode. Every CLR property reads and writes its Avalonia styled
 * property, so each can be set from styles and bindings as well as from code.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using System.Windows.Input;

namespace DordaNix.Controls
{

    public partial class GroupBoxWithButtons : HeaderedContentControl
    {
        /// <summary>
        /// Only the favourite flag defaults to true. The increase and decrease flags default to
        /// false, so a new instance reports true only for FavouriteButtonEnabled.
        /// </summary>
        public static readonly StyledProperty <bool> FavouriteButtonEnabledProperty =
            AvaloniaProperty.Register< GroupBoxWithButtons, bool>(
                nameof(FavouriteButtonEnabled), true);

        public static readonly StyledProperty<bool> IncreaseButtonEnabledProperty =
            AvaloniaProperty.Register<GroupBoxWithButtons, bool>(
                nameof(IncreaseButtonEnabled), false);

        public static readonly StyledProperty<bool> DecreaseButtonEnabledProperty =
            AvaloniaProperty.Register<GroupBoxWithButtons, bool>(
                nameof(DecreaseButtonEnabled), false);

        /// <summary>
        /// Unlike GroupBox.Mode, this Mode is registered without inheritance, so it is never taken
        /// from an enclosing control.
        /// </summary>
        public static readonly StyledProperty<ColorZoneMode> ModeProperty =
            AvaloniaProperty.Register<GroupBoxWithButtons, ColorZoneMode>(
                nameof(Mode), ColorZoneMode.Standard);

        public ColorZoneMode Mode
        {
            get => GetValue(ModeProperty);
            set => SetValue(ModeProperty, value);
        }

        public bool FavouriteButtonEnabled
        {
            get => GetValue(FavouriteButtonEnabledProperty);
            set => SetValue(FavouriteButtonEnabledProperty, value);
        }

        public bool IncreaseButtonEnabled
        {
            get => GetValue(IncreaseButtonEnabledProperty);
            set => SetValue(IncreaseButtonEnabledProperty, value);
        }


        public bool DecreaseButtonEnabled
        {
            get => GetValue(DecreaseButtonEnabledProperty);
            set => SetValue(DecreaseButtonEnabledProperty, value);
        }


        public ICommand ToggleFavouritesCommand
        {
            get => GetValue(ToggleFavouritesCommandProperty);
            set => SetValue(ToggleFavouritesCommandProperty, value);
        }


        /// <summary>
        /// The increase and decrease commands are linked to IncreaseButtonEnabled and
        /// DecreaseButtonEnabled by name only. The flags do not change the commands or their
        /// CanExecute here.
        /// </summary>
        public ICommand IncreaseAttributesCommand
        {
            get => GetValue(IncreaseAttributesCommandProperty);
            set => SetValue(IncreaseAttributesCommandProperty, value);
        }

        public ICommand DecreaseAttributesCommand
        {
            get => GetValue(DecreaseAttributesCommandProperty);
            set => SetValue(DecreaseAttributesCommandProperty, value);
        }


    }
}
