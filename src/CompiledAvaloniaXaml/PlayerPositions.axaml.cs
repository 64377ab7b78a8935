/*
 * Builds the visual tree for a pitch layout: a single grid holding a pitch image and fifteen
 * PlayerPosition markers, one per position property of PlayerPositions. The image and markers take
 * their size and values from the templated parent through template bindings. Each marker is bound
 * two-way to its own position property and one-way to the shared minimum value, then pinned to the
 * bottom edge at a fixed offset.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Layout;
using Avalonia.Media.Imaging;
using Avalonia.Platform;
using DordaNix.Controls;

namespace CompiledAvaloniaXaml
{
    internal partial class XamlNamespaceProviders
	{
		private class XamlIlClosure_3
		{
			public static object Build(IServiceProvider serviceProvider)
			{
				// The grid has no row or column definitions, so all children share one cell and
				// overlap, with later children drawn over earlier ones.
				Grid grid = new Grid();

				Image pitch = new Image();
				grid.Children.Add(pitch);
				IAssetLoader assets = AvaloniaLocator.Current.GetService<IAssetLoader>();
				pitch.Source = new Bitmap(assets.Open(new Uri("avares://DordaNix/Assets/Pitch/pitch.png")));
				// Tying the image's height and width to the parent's keeps the pitch the same size
				// as the control.
				IBinding heightBinding = new TemplateBinding(Layoutable.HeightProperty);
				pitch.Bind(Layoutable.HeightProperty, heightBinding);
				IBinding widthBinding = new TemplateBinding(Layoutable.WidthProperty);
				pitch.Bind(Layoutable.WidthProperty, widthBinding);

				(AvaloniaProperty Property, HorizontalAlignment Alignment, string Margin)[] positions =
				{
					(PlayerPositions.GKProperty, HorizontalAlignment.Center, "0,0,0,12.5"),
					(PlayerPositions.SWProperty, HorizontalAlignment.Center, "0,0,0,27.5"),
					(PlayerPositions.DCProperty, HorizontalAlignment.Center, "0,0,0,44.5"),
					(PlayerPositions.DLProperty, HorizontalAlignment.Left, "20,0,0,44.5"),
					(PlayerPositions.DRProperty, HorizontalAlignment.Right, "0,0,24,44.5"),
					(PlayerPositions.DMCProperty, HorizontalAlignment.Center, "0,0,0,80"),
					(PlayerPositions.WBLProperty, HorizontalAlignment.Left, "20,0,0,80"),
					(PlayerPositions.WBRProperty, HorizontalAlignment.Right, "0,0,24,80"),
					(PlayerPositions.MCProperty, HorizontalAlignment.Center, "0,0,0,110"),
					(PlayerPositions.MLProperty, HorizontalAlignment.Left, "20,0,0,110"),
					(PlayerPositions.MRProperty, HorizontalAlignment.Right, "0,0,24,110"),
					(PlayerPositions.AMCProperty, HorizontalAlignment.Center, "0,0,0,145"),
					(PlayerPositions.AMLProperty, HorizontalAlignment.Left, "20,0,0,145"),
					(PlayerPositions.AMRProperty, HorizontalAlignment.Right, "0,0,24,145"),
					(PlayerPositions.STProperty, HorizontalAlignment.Center, "0,0,0,180"),
				};

				foreach (var (property, alignment, margin) in positions)
				{
					PlayerPosition position = new PlayerPosition();
					grid.Children.Add(position);
					IBinding minimumBinding = new TemplateBinding(PlayerPositions.MinimumValueProperty);
					position.Bind(PlayerPosition.MinimumValueProperty, minimumBinding);
					// TwoWay lets a value changed inside the marker flow back into the parent's
					// position property.
					IBinding valueBinding = new TemplateBinding(property)
					{
						Mode = BindingMode.TwoWay
					};
					position.Bind(PlayerPosition.PositionValueProperty, valueBinding);
					position.HorizontalAlignment = alignment;
					position.VerticalAlignment = VerticalAlignment.Bottom;
					// Margins read left, top, right, bottom; for example "20,0,0,44.5" puts DL 20
					// in from the left and 44.5 up from the bottom, level with DC.
					position.Margin = Thickness.Parse(margin);
				}

				return grid;
			}
		}
	}
}
