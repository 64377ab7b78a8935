/*
 * Builds a popup's visual tree of Border, then VisualLayerManager, then ContentPresenter, and ties
 * each part's properties to the control that uses it as a template, returning the Border as the
 * root.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Layout;

namespace CompiledAvaloniaXaml
{
    internal partial class XamlNamespaceProviders
    {
        private class PopupWindowBuilder
        {
            public static object Build(System.IServiceProvider serviceProvider)
            {
                var border = new Border();
                BindToTemplate(border, Border.BackgroundProperty, TemplatedControl.BackgroundProperty);
                // A single value of 4 gives all four corners the same radius.
                border.CornerRadius = CornerRadius.Parse("4");

                var layerManager = new VisualLayerManager();
                border.Child = layerManager;

                var presenter = new ContentPresenter();
                layerManager.Child = presenter;
                presenter.Name = "PART_ContentPresenter";
                // With a null provider or no name scope, the presenter keeps its name but is not
                // registered.
                var nameScope = serviceProvider?.GetService(typeof(INameScope)) as INameScope;
                nameScope?.Register("PART_ContentPresenter", presenter);

                BindToTemplate(presenter, ContentPresenter.ContentTemplateProperty, ContentControl.ContentTemplateProperty);
                BindToTemplate(presenter, ContentPresenter.ContentProperty, ContentControl.ContentProperty);
                // The templated parent's Padding becomes the presenter's Margin, insetting content
                // inside the border.
                BindToTemplate(presenter, Layoutable.MarginProperty, TemplatedControl.PaddingProperty);
                BindToTemplate(presenter, ContentPresenter.HorizontalContentAlignmentProperty, ContentControl.HorizontalContentAlignmentProperty);
                BindToTemplate(presenter, ContentPresenter.VerticalContentAlignmentProperty, ContentControl.VerticalContentAlignmentProperty);

                return border;
            }

            private static void BindToTemplate(IAvaloniaObject target, AvaloniaProperty property, AvaloniaProperty templateProperty)
            {
                // A TemplateBinding reads the property from the templated parent, so it takes
                // effect only once this tree is applied as a control's template.
                IBinding binding = new TemplateBinding(templateProperty);
                target.Bind(property, binding);
            }
        }
    }
}
