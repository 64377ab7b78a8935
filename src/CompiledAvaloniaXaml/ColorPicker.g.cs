#pragma warning disable 1591

namespace CompiledAvaloniaXaml {
    partial class XamlNamespaceProviders {
        private class ColorPickerBuilders {
            private class XamlIlClosure_1 {
                public static object Build(global::System.IServiceProvider parentServiceProvider)
                {
                    var grid = new global::Avalonia.Controls.Grid
                    {
                        Background = global::Avalonia.Media.Brush.Parse("Transparent")
                    };
                    grid.Children.Add(new global::Avalonia.Controls.Shapes.Ellipse
                    {
                        Width = 11d,
                        Height = 11d,
                        Stroke = global::Avalonia.Media.Brush.Parse("#FFFFFFFF"),
                        StrokeThickness = 1d
                    });
                    grid.Children.Add(new global::Avalonia.Controls.Shapes.Ellipse
                    {
                        Width = 9d,
                        Height = 9d,
                        Stroke = global::Avalonia.Media.Brush.Parse("#FF000000"),
                        StrokeThickness = 1d
                    });
                    return grid;
                }
            }
            private class XamlIlClosure_2 {
                public static object Build(global::System.IServiceProvider parentServiceProvider)
                {
                    var grid = new global::Avalonia.Controls.Grid
                    {
                        Background = global::Avalonia.Media.Brush.Parse("Transparent")
                    };
                    grid.Children.Add(new global::Avalonia.Controls.Shapes.Path
                    {
                        Fill = global::Avalonia.Media.Brush.Parse("#FF000000"),
                        Data = global::Avalonia.Media.Geometry.Parse("M 0,0 L 5,5 L 0,10 Z")
                    });
                    grid.Children.Add(new global::Avalonia.Controls.Shapes.Path
                    {
                        Fill = global::Avalonia.Media.Brush.Parse("#FF000000"),
                        Data = global::Avalonia.Media.Geometry.Parse("M 5,0 L 0,5 L 5,10 Z"),
                        HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Right
                    });
                    return grid;
                }
            }
            private class XamlIlClosure_3 {
                public static object Build(global::System.IServiceProvider parentServiceProvider)
                {
                    var grid = new global::Avalonia.Controls.Grid
                    {
                        Background = global::Avalonia.Media.Brush.Parse("Transparent")
                    };
                    grid.Children.Add(new global::Avalonia.Controls.Shapes.Path
                    {
                        Fill = global::Avalonia.Media.Brush.Parse("#FF000000"),
                        Data = global::Avalonia.Media.Geometry.Parse("M 0,9 L 0,4 L 5,0 L 10,4 L 10,9 Z"),
                        VerticalAlignment = global::Avalonia.Layout.VerticalAlignment.Bottom
                    });
                    return grid;
                }
            }
        }
    }
}
#pragma warning restore 1591
