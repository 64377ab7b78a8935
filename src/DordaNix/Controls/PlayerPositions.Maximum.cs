using Avalonia;

namespace DordaNix.Controls
{
    public partial class PlayerPositions
    {
        /// <summary>
        /// The top of the value range, which the rating views set beside MinimumValue.
        /// </summary>
        public static readonly StyledProperty<int> MaximumValueProperty =
            AvaloniaProperty.Register<PlayerPositions, int>(nameof(MaximumValue));

        public int MaximumValue
        {
            get => GetValue(MaximumValueProperty);
            set => SetValue(MaximumValueProperty, value);
        }
    }
}
