using System.Windows.Input;
using Avalonia;

namespace DordaNix.Controls
{
    public partial class GroupBoxWithButtons
    {
        public static readonly StyledProperty<ICommand> ToggleFavouritesCommandProperty =
            AvaloniaProperty.Register<GroupBoxWithButtons, ICommand>(nameof(ToggleFavouritesCommand));

        public static readonly StyledProperty<ICommand> IncreaseAttributesCommandProperty =
            AvaloniaProperty.Register<GroupBoxWithButtons, ICommand>(nameof(IncreaseAttributesCommand));

        public static readonly StyledProperty<ICommand> DecreaseAttributesCommandProperty =
            AvaloniaProperty.Register<GroupBoxWithButtons, ICommand>(nameof(DecreaseAttributesCommand));
    }
}
