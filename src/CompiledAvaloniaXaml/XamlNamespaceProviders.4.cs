/*
 * Builds a transparent Border whose Padding, Height and Width follow the templated control it is
 * applied to. Build creates a context that carries the service provider and a resource path, and
 * takes the root Styles object from IRootObjectProvider when one is available. It then sets up the
 * Border between BeginInit and EndInit, with the Border pushed as the current parent while its
 * properties are set.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Layout;
using Avalonia.Markup.Xaml;
using Avalonia.Media;
using Avalonia.Styling;

namespace CompiledAvaloniaXaml
{
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal partial class XamlNamespaceProviders
    {
        private class PlayerPositionsBuilder2
        {
            public static object Build(global::System.IServiceProvider prov)
            {
                var context = new XamlIlContext.Context<global::Avalonia.Styling.Styles>(prov, new object[] { SharedInstances.Singleton }, "avares://DordaNix/Resources/Controls/PlayerPositions.xaml");
                if (prov != null)
                {
                    var service = prov.GetService(typeof(global::Avalonia.Markup.Xaml.IRootObjectProvider));
                    // If the provider or the service is missing, RootObject stays unset and
                    // building still goes on.
                    if (service != null)
                    {
                        service = ((global::Avalonia.Markup.Xaml.IRootObjectProvider)service).RootObject;
                        // This throws InvalidCastException when the root object is not a Styles.
                        context.RootObject = (global::Avalonia.Styling.Styles)service;
                    }
                }
                context.IntermediateRoot = new global::Avalonia.Controls.Border();
                object root = context.IntermediateRoot;
                ((global::System.ComponentModel.ISupportInitialize)root).BeginInit();
                var border = (global::Avalonia.Controls.Border)root;
                context.PushParent(border);
                // The text is parsed with the invariant culture, so the result does not depend on
                // the user's locale.
                border.Background = (global::Avalonia.Media.IBrush)new global::Avalonia.Media.BrushConverter().ConvertFrom(context, global::System.Globalization.CultureInfo.InvariantCulture, "Transparent");
                // The template binding reads Padding from the templated parent and feeds
                // Decorator.PaddingProperty on the Border.
                global::Avalonia.Data.IBinding binding = new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.Primitives.TemplatedControl.PaddingProperty).ProvideValue();
                global::Avalonia.AvaloniaObjectExtensions.Bind(border, global::Avalonia.Controls.Decorator.PaddingProperty, binding, null);
                binding = new global::Avalonia.Data.TemplateBinding(global::Avalonia.Layout.Layoutable.HeightProperty).ProvideValue();
                global::Avalonia.AvaloniaObjectExtensions.Bind(border, global::Avalonia.Layout.Layoutable.HeightProperty, binding, null);
                binding = new global::Avalonia.Data.TemplateBinding(global::Avalonia.Layout.Layoutable.WidthProperty).ProvideValue();
                global::Avalonia.AvaloniaObjectExtensions.Bind(border, global::Avalonia.Layout.Layoutable.WidthProperty, binding, null);
                // This pop must match the earlier PushParent before EndInit finishes
                // initialization.
                context.PopParent();
                ((global::System.ComponentModel.ISupportInitialize)root).EndInit();
                return root;
            }
        }
    }
}
