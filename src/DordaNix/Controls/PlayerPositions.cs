/*
 * Exposes Avalonia styled properties on a content control: an integer MinimumValue, two boolean
 * switches ShowGrayPositions and RotatePositionValue, and fifteen integer values named GK through
 * ST. Each property pairs a static registration with a CLR wrapper that reads and writes through
 * GetValue and SetValue. XAML attributes, bindings, style setters and code therefore all reach the
 * same stored value. No registration here supplies a coercion or validation callback, so every
 * property keeps whatever value it is given.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Media;

namespace DordaNix.Controls
{
    public partial class PlayerPositions : ContentControl
    {
        /// <summary>
        /// Private constant holding 1. The MinimumValueProperty registration below passes no
        /// default argument, so that property's own starting value is default(int), which is 0.
        /// </summary>
        private const int InitialMinimumValue = 1;

        /// <summary>
        /// Registered with PlayerPositions as owner and with its CLR name taken from nameof, so a
        /// XAML attribute or style setter named MinimumValue resolves to this property. With no
        /// default given, it reads 0 until set.
        /// </summary>
        public static readonly StyledProperty<int> MinimumValueProperty =
            AvaloniaProperty.Register<PlayerPositions, int>(nameof(MinimumValue));
        /// <summary>
        /// Both boolean switches register without a default and so read false until a style,
        /// binding or caller sets them to true.
        /// </summary>
        public static readonly StyledProperty<bool> ShowGrayPositionsProperty =
            AvaloniaProperty.Register<PlayerPositions, bool>(nameof(ShowGrayPositions));
        public static readonly StyledProperty<bool> RotatePositionValueProperty =
            AvaloniaProperty.Register<PlayerPositions, bool>(nameof(RotatePositionValue));
        /// <summary>
        /// GK is the first of fifteen integer properties registered the same way, ending with ST.
        /// Each starts at 0 and accepts any int, negative values included, because no validation
        /// callback is passed.
        /// </summary>
        public static readonly StyledProperty<int> GKProperty =
            AvaloniaProperty.Register<PlayerPositions, int>(nameof(GK));
        public static readonly StyledProperty<int> SWProperty =
            AvaloniaProperty.Register<PlayerPositions, int>(nameof(SW));
        public static readonly StyledProperty<int> DCProperty =
            AvaloniaProperty.Register<PlayerPositions, int>(nameof(DC));
        public static readonly StyledProperty<int> DLProperty =
            AvaloniaProperty.Register<PlayerPositions, int>(nameof(DL));
        public static readonly StyledProperty<int> DRProperty =
            AvaloniaProperty.Register<PlayerPositions, int>(nameof(DR));
        public static readonly StyledProperty<int> DMCProperty =
            AvaloniaProperty.Register<PlayerPositions, int>(nameof(DMC));
        public static readonly StyledProperty<int> WBLProperty =
            AvaloniaProperty.Register<PlayerPositions, int>(nameof(WBL));
        public static readonly StyledProperty<int> WBRProperty =
            AvaloniaProperty.Register<PlayerPositions, int>(nameof(WBR));
        public static readonly StyledProperty<int> MCProperty =
            AvaloniaProperty.Register<PlayerPositions, int>(nameof(MC));
        public static readonly StyledProperty<int> MLProperty =
            AvaloniaProperty.Register<PlayerPositions, int>(nameof(ML));
        public static readonly StyledProperty<int> MRProperty =
            AvaloniaProperty.Register<PlayerPositions, int>(nameof(MR));
        public static readonly StyledProperty<int> AMCProperty =
            AvaloniaProperty.Register<PlayerPositions, int>(nameof(AMC));
        public static readonly StyledProperty<int> AMLProperty =
            AvaloniaProperty.Register<PlayerPositions, int>(nameof(AML));
        public static readonly StyledProperty<int> AMRProperty =
            AvaloniaProperty.Register<PlayerPositions, int>(nameof(AMR));
        public static readonly StyledProperty<int> STProperty =
            AvaloniaProperty.Register<PlayerPositions, int>(nameof(ST));

        /// <summary>
        /// Setting this from code stores a local value, and in Avalonia a local value takes
        /// priority over a style setter for the same property.
        /// </summary>
        public int MinimumValue
        {
            get => GetValue(MinimumValueProperty);
            set => SetValue(MinimumValueProperty, value);
        }

        public bool ShowGrayPositions
        {
            get => GetValue(ShowGrayPositionsProperty);
            set => SetValue(ShowGrayPositionsProperty, value);
        }

        public bool RotatePositionValue
        {
            get => GetValue(RotatePositionValueProperty);
            set => SetValue(RotatePositionValueProperty, value);
        }

        /// <summary>
        /// Every position wrapper follows this pattern. SetValue with an unchanged value raises no
        /// change notification, so bindings only react when a value really changes.
        /// </summary>
        public int GK
        {
            get => GetValue(GKProperty);
            set => SetValue(GKProperty, value);
        }

        public int SW
        {
            get => GetValue(SWProperty);
            set => SetValue(SWProperty, value);
        }

        public int DC
        {
            get => GetValue(DCProperty);
            set => SetValue(DCProperty, value);
        }

        public int DL
        {
            get => GetValue(DLProperty);
            set => SetValue(DLProperty, value);
        }

        public int DR
        {
            get => GetValue(DRProperty);
            set => SetValue(DRProperty, value);
        }

        public int DMC
        {
            get => GetValue(DMCProperty);
            set => SetValue(DMCProperty, value);
        }

        public int WBL
        {
            get => GetValue(WBLProperty);
            set => SetValue(WBLProperty, value);
        }

        public int WBR
        {
            get => GetValue(WBRProperty);
            set => SetValue(WBRProperty, value);
        }

        public int MC
        {
            get => GetValue(MCProperty);
            set => SetValue(MCProperty, value);
        }

        public int ML
        {
            get => GetValue(MLProperty);
            set => SetValue(MLProperty, value);
        }

        public int MR
        {
            get => GetValue(MRProperty);
            set => SetValue(MRProperty, value);
        }

        public int AMC
        {
            get => GetValue(AMCProperty);
            set => SetValue(AMCProperty, value);
        }

        public int AML
        {
            get => GetValue(AMLProperty);
            set => SetValue(AMLProperty, value);
        }

        public int AMR
        {
            get => GetValue(AMRProperty);
            set => SetValue(AMRProperty, value);
        }

        /// <summary>
        /// Adding another position needs both a static registration and a wrapper like this one,
        /// and the nameof name must match the wrapper's name.
        /// </summary>
        public int ST
        {
            get => GetValue(STProperty);
            set => SetValue(STProperty, value);
        }
    }
}
