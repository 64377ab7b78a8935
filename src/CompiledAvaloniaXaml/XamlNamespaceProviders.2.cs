/*
 * Builds the visual tree that a ColorZone control uses as its template and returns its root Grid.
 * A black Border at 30% opacity comes first in the Grid, and a second Border stacked over it in
 * the same cell draws the control's own background, border brush and thickness. Both Borders
 * follow the control's corner radius, so their shapes match. Content sits in a ContentPresenter
 * inside the second Border, fed from the templated control.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Media;
using DordaNix.Controls;
// ReSharper disable RedundantUsingDirective
// ReSharper disable UnusedType.Global
// ReSharper disable UnusedMember.Local
// ReSharper disable ClassNeverInstantiated.Local
// ReSharper disable PartialTypeWithSinglePart
#pragma warning disable CS1573
#pragma warning disable CS0105
#pragma warning disable CS0618
#pragma warning disable CS0067
#pragma warning disable CS1591
#pragma warning disable 414
#pragma warning disable 169
#pragma warning disable 219

namespace CompiledAvaloniaXaml {
    internal partial class XamlNamespaceProviders {
            private class ColorZoneBuilder
            {
            /// <summary>
            /// The service provider argument is not read, and each call creates a new set of
            /// controls.
            /// </summary>
            public static object Build(global::System.IServiceProvider prov)
            {
                var root = new Grid
                {
                    Background = Brush.Parse("Transparent")
                };

                // It is added before the frame, so it renders beneath it. Its darkening shows only
                // where the frame's bound background is partly transparent.
                var shade = new Border
                {
                    Background = Brush.Parse("Black"),
                    Opacity = 0.3
                };
                root.Children.Add(shade);
                shade.Bind(Border.CornerRadiusProperty, new TemplateBinding(ColorZone.CornerRadiusProperty));

                var frame = new Border();
                root.Children.Add(frame);
                frame.Bind(Border.CornerRadiusProperty, new TemplateBinding(ColorZone.CornerRadiusProperty));
                frame.Bind(Border.BackgroundProperty, new TemplateBinding(TemplatedControl.BackgroundProperty));
                frame.Bind(Border.BorderBrushProperty, new TemplateBinding(TemplatedControl.BorderBrushProperty));
                frame.Bind(Border.BorderThicknessProperty, new TemplateBinding(TemplatedControl.BorderThicknessProperty));
                // Keeps content that overflows from drawing past the frame's bounds.
                frame.ClipToBounds = true;

                var presenter = new ContentPresenter();
                frame.Child = presenter;
                presenter.Bind(ContentPresenter.ContentProperty, new TemplateBinding(ContentControl.ContentProperty));
                presenter.Bind(ContentPresenter.ContentTemplateProperty, new TemplateBinding(ContentControl.ContentTemplateProperty));
                presenter.Bind(InputElement.CursorProperty, new TemplateBinding(InputElement.CursorProperty));
                // The control's Padding becomes the presenter's Margin, so a Padding of 8 insets
                // the content 8 units inside the frame's border.
                presenter.Bind(Layoutable.MarginProperty, new TemplateBinding(TemplatedControl.PaddingProperty));
                presenter.Bind(Layoutable.HorizontalAlignmentProperty, new TemplateBinding(ContentControl.HorizontalContentAlignmentProperty));
                presenter.Bind(Layoutable.VerticalAlignmentProperty, new TemplateBinding(ContentControl.VerticalContentAlignmentProperty));

                return root;
            }
            }
    }
}
