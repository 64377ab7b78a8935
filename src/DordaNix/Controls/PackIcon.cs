/*
 * A templated icon whose Kind selects a Geometry from application resources and stores it in the
 * read-only Data property. A change of Kind updates Data by one of two paths. The CLR setter
 * writes both properties directly. The class handler on KindProperty catches changes made by
 * styles and bindings and recomputes Data. Both paths look up the geometry with the same resource
 * key.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Media;
using Avalonia.Styling;
using System;

namespace DordaNix.Controls
{
    public class PackIcon : TemplatedControl, IStyleable
    {
        private static PathGeometry defaultGeometry = null!;

        /// <summary>
        /// Identifies the <see cref="Kind"/> property.
        /// </summary>
        public static readonly StyledProperty<PackIconKind> KindProperty;

        /// <summary>
        /// Identifies the <see cref="Data"/> property.
        /// </summary>
        public static readonly StyledProperty<Geometry> DataProperty;

        protected override Type StyleKeyOverride => typeof(PackIcon);

        static PackIcon()
        {
            KindProperty = AvaloniaProperty.Register<PackIcon, PackIconKind>(nameof(Kind));
            DataProperty = AvaloniaProperty.Register<PackIcon, Geometry>(nameof(Data));
            KindProperty.Changed.AddClassHandler<PackIcon>((_, e) => OnKindPropertyChanged(e));
        }

        /// <summary>
        /// Writing the same kind again through M1 leaves the effective value unchanged, so no
        /// further change is raised and the handler does not re-enter. M2 then fills Data. Senders
        /// that are not a PackIcon are ignored.
        /// </summary>
        private static void OnKindPropertyChanged(AvaloniaPropertyChangedEventArgs e)
        {
            var source = e.Sender as PackIcon;
            PackIconKind newValue = default;

            void M1()
            {
                source.SetValue<PackIconKind>(KindProperty, newValue);
            }

            void M2()
            {
                source.SetValue<Geometry>(DataProperty, GetKindGeometry(newValue));
            }

            if (source != null)
            {
                newValue = (PackIconKind)e.NewValue;
                M1();
                M2();
            }
        }

        public PackIconKind Kind
        {
            get => GetValue(KindProperty);
            set
            {
                SetValue<PackIconKind>(KindProperty, value);
                SetValue<Geometry>(DataProperty, GetKindGeometry(value));
            }
        }

        /// <summary>
        /// Data has no public setter and changes only when Kind changes.
        /// </summary>
        public Geometry Data => GetValue(DataProperty);

        /// <summary>
        /// The key is "PackIconKind." plus the enum name, so None gives "PackIconKind.None". A
        /// missing key, or a resource that is not a Geometry, falls back to defaultGeometry.
        /// Application.Current must exist when this runs.
        /// </summary>
        private static Geometry GetKindGeometry(PackIconKind kind)
        {
            if (Application.Current.TryFindResource($"PackIconKind.{kind}", out var value)
                && value is Geometry geometry)
            {
                return geometry;
            }
            else
            {
                return defaultGeometry;
            }
        }
    }
}
