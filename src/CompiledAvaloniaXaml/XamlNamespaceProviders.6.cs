/*
 * Builds three alternative control trees for a text box template and declares a provider that
 * exposes a map of XML namespace info. Each Build method makes a context from the given service
 * provider and takes the root Styles from it when one is offered. It then creates the root control
 * and nests children inside it, wrapping each control in BeginInit/EndInit calls. Template
 * bindings copy the templated TextBox's properties onto the inner controls, and every tree holds a
 * TextPresenter registered as PART_TextPresenter. The trees differ only at the top and in the
 * watermark: one is wrapped in a ScrollViewer, and one adds a watermark overlay.
 */
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Avalonia.Styling;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Presenters;
using Avalonia.Layout;
namespace CompiledAvaloniaXaml {
    internal partial class XamlNamespaceProviders
    {
        /// <summary>
        /// Variant whose root is a ScrollViewer holding the same Border, DockPanel and
        /// TextPresenter chain that PresenterBorderTemplate builds, so long content can scroll.
        /// </summary>
        private class ScrollViewerTemplate
        {
            /// <summary>
            /// Returns a new, fully initialized tree on each call; nothing is cached or shared
            /// between calls.
            /// </summary>
            public static object Build(IServiceProvider prov)
            {
                // Every named control in this tree is registered in the name scope of this
                // context.
                var context = new XamlIlContext.Context<Styles>(prov, new object[] { XamlRuntimeServices.Singleton }, "avares://DordaNix/Resources/Controls/TextBox.xaml");
                // RootObject is set only when the provider is non-null and supplies an
                // IRootObjectProvider; otherwise it stays at whatever the context holds by
                // default.
                if(prov != null) if(prov.GetService(typeof(IRootObjectProvider)) is IRootObjectProvider rootProvider)
                    context.RootObject = (Styles)rootProvider.RootObject;
                // The root is stored on the context before any child exists, so it is already
                // known while the rest of the tree is built.
                context.IntermediateRoot = new ScrollViewer();
                var scrollViewer = (ScrollViewer)(context.IntermediateRoot);
                ((ISupportInitialize)(scrollViewer)).BeginInit();
                // The scroll bar policy is taken from the templated control, not fixed here, so
                // setting it on the control changes how this viewer scrolls.
                scrollViewer.Bind(ScrollViewer.HorizontalScrollBarVisibilityProperty, new TemplateBinding(ScrollViewer.HorizontalScrollBarVisibilityProperty).ProvideValue(), null);
                scrollViewer.Bind(ScrollViewer.VerticalScrollBarVisibilityProperty, new TemplateBinding(ScrollViewer.VerticalScrollBarVisibilityProperty).ProvideValue(), null);
                // Each control gets BeginInit before its properties and children are set, so that
                // initialization is deferred until its matching EndInit.
                var border = new Border();
                ((ISupportInitialize)(border)).BeginInit();
                scrollViewer.Content = border;
                border.Name = "border";
                // Registering the name makes the border findable in the template's name scope;
                // setting Name alone does not add it there.
                context.AvaloniaNameScope.Register("border", border);
                // Background, brush and thickness all follow the templated control, so styles set
                // on that control are drawn by this border.
                border.Bind(Border.BackgroundProperty, new TemplateBinding(TemplatedControl.BackgroundProperty).ProvideValue(), null);
                border.Bind(Border.BorderBrushProperty, new TemplateBinding(TemplatedControl.BorderBrushProperty).ProvideValue(), null);
                border.Bind(Border.BorderThicknessProperty, new TemplateBinding(TemplatedControl.BorderThicknessProperty).ProvideValue(), null);
                var dockPanel = new DockPanel();
                ((ISupportInitialize)(dockPanel)).BeginInit();
                border.Child = dockPanel;
                // The control's Padding becomes the margin of the panel inside the border, which
                // puts the spacing inside the drawn border rather than outside it.
                dockPanel.Bind(Layoutable.MarginProperty, new TemplateBinding(TemplatedControl.PaddingProperty).ProvideValue(), null);
                var textPresenter = new TextPresenter();
                ((ISupportInitialize)(textPresenter)).BeginInit();
                dockPanel.Children.Add(textPresenter);
                // The TextBox looks up its presenter by this exact name in the template's name
                // scope; a different name would leave it without a presenter to render text and
                // caret.
                textPresenter.Name = "PART_TextPresenter";
                context.AvaloniaNameScope.Register("PART_TextPresenter", textPresenter);
                // Only Text is two-way, so a change to the presenter's Text flows back to the
                // TextBox; the other bindings run one way, from the control to the presenter.
                textPresenter.Bind(TextBlock.TextProperty, new TemplateBinding(TextBox.TextProperty) { Mode = BindingMode.TwoWay, }.ProvideValue(), null);
                // Caret and selection positions mirror the TextBox, so the presenter draws the
                // caret and highlight where the control's own properties place them.
                textPresenter.Bind(TextPresenter.CaretIndexProperty, new TemplateBinding(TextBox.CaretIndexProperty).ProvideValue(), null);
                textPresenter.Bind(TextPresenter.SelectionStartProperty, new TemplateBinding(TextBox.SelectionStartProperty).ProvideValue(), null);
                textPresenter.Bind(TextPresenter.SelectionEndProperty, new TemplateBinding(TextBox.SelectionEndProperty).ProvideValue(), null);
                textPresenter.Bind(TextBlock.TextAlignmentProperty, new TemplateBinding(TextBox.TextAlignmentProperty).ProvideValue(), null);
                textPresenter.Bind(TextBlock.TextWrappingProperty, new TemplateBinding(TextBox.TextWrappingProperty).ProvideValue(), null);
                // PasswordChar is passed through so the presenter can mask the text when the
                // control sets a mask character.
                textPresenter.Bind(TextPresenter.PasswordCharProperty, new TemplateBinding(TextBox.PasswordCharProperty).ProvideValue(), null);
                textPresenter.Bind(TextPresenter.SelectionBrushProperty, new TemplateBinding(TextBox.SelectionBrushProperty).ProvideValue(), null);
                textPresenter.Bind(TextPresenter.SelectionForegroundBrushProperty, new TemplateBinding(TextBox.SelectionForegroundBrushProperty).ProvideValue(), null);
                textPresenter.Bind(TextPresenter.CaretBrushProperty, new TemplateBinding(TextBox.CaretBrushProperty).ProvideValue(), null);
                ((ISupportInitialize)(textPresenter)).EndInit();
                ((ISupportInitialize)(dockPanel)).EndInit();
                ((ISupportInitialize)(border)).EndInit();
                ((ISupportInitialize)(scrollViewer)).EndInit();
                // The EndInit calls above run innermost first, so each child has finished
                // initializing before its parent ends its own.
                return scrollViewer;
            }
        }
        /// <summary>
        /// Variant whose root is the Border itself, with no scrolling wrapper; apart from the
        /// missing ScrollViewer and its two bindings, it builds the same chain as
        /// ScrollViewerTemplate.
        /// </summary>
        private class PresenterBorderTemplate
        {
            public static object Build(IServiceProvider prov)
            {
                var context = new XamlIlContext.Context<Styles>(prov, new object[] { XamlRuntimeServices.Singleton }, "avares://DordaNix/Resources/Controls/TextBox.xaml");
                if(prov != null) if(prov.GetService(typeof(IRootObjectProvider)) is IRootObjectProvider rootProvider)
                    context.RootObject = (Styles)rootProvider.RootObject;
                // Here the Border is the intermediate root, so it is both the registered "border"
                // and the object returned.
                context.IntermediateRoot = new Border();
                var border = (Border)(context.IntermediateRoot);
                ((ISupportInitialize)(border)).BeginInit();
                border.Name = "border";
                context.AvaloniaNameScope.Register("border", border);
                border.Bind(Border.BackgroundProperty, new TemplateBinding(TemplatedControl.BackgroundProperty).ProvideValue(), null);
                border.Bind(Border.BorderBrushProperty, new TemplateBinding(TemplatedControl.BorderBrushProperty).ProvideValue(), null);
                border.Bind(Border.BorderThicknessProperty, new TemplateBinding(TemplatedControl.BorderThicknessProperty).ProvideValue(), null);
                var dockPanel = new DockPanel();
                ((ISupportInitialize)(dockPanel)).BeginInit();
                border.Child = dockPanel;
                dockPanel.Bind(Layoutable.MarginProperty, new TemplateBinding(TemplatedControl.PaddingProperty).ProvideValue(), null);
                var textPresenter = new TextPresenter();
                ((ISupportInitialize)(textPresenter)).BeginInit();
                dockPanel.Children.Add(textPresenter);
                textPresenter.Name = "PART_TextPresenter";
                context.AvaloniaNameScope.Register("PART_TextPresenter", textPresenter);
                textPresenter.Bind(TextBlock.TextProperty, new TemplateBinding(TextBox.TextProperty) { Mode = BindingMode.TwoWay, }.ProvideValue(), null);
                textPresenter.Bind(TextPresenter.CaretIndexProperty, new TemplateBinding(TextBox.CaretIndexProperty).ProvideValue(), null);
                textPresenter.Bind(TextPresenter.SelectionStartProperty, new TemplateBinding(TextBox.SelectionStartProperty).ProvideValue(), null);
                textPresenter.Bind(TextPresenter.SelectionEndProperty, new TemplateBinding(TextBox.SelectionEndProperty).ProvideValue(), null);
                textPresenter.Bind(TextBlock.TextAlignmentProperty, new TemplateBinding(TextBox.TextAlignmentProperty).ProvideValue(), null);
                textPresenter.Bind(TextBlock.TextWrappingProperty, new TemplateBinding(TextBox.TextWrappingProperty).ProvideValue(), null);
                textPresenter.Bind(TextPresenter.PasswordCharProperty, new TemplateBinding(TextBox.PasswordCharProperty).ProvideValue(), null);
                textPresenter.Bind(TextPresenter.SelectionBrushProperty, new TemplateBinding(TextBox.SelectionBrushProperty).ProvideValue(), null);
                textPresenter.Bind(TextPresenter.SelectionForegroundBrushProperty, new TemplateBinding(TextBox.SelectionForegroundBrushProperty).ProvideValue(), null);
                textPresenter.Bind(TextPresenter.CaretBrushProperty, new TemplateBinding(TextBox.CaretBrushProperty).ProvideValue(), null);
                ((ISupportInitialize)(textPresenter)).EndInit();
                ((ISupportInitialize)(dockPanel)).EndInit();
                ((ISupportInitialize)(border)).EndInit();
                // The three EndInit calls close in reverse order of their BeginInit calls, leaving
                // the border last.
                return border;
            }
        }
        /// <summary>
        /// Variant like PresenterBorderTemplate with a watermark TextBlock layered under the
        /// presenter inside a plain Panel.
        /// </summary>
        private class WatermarkBorderTemplate
        {
            public static object Build(IServiceProvider prov)
            {
                var context = new XamlIlContext.Context<Styles>(prov, new object[] { XamlRuntimeServices.Singleton }, "avares://DordaNix/Resources/Controls/TextBox.xaml");
                if(prov != null) if(prov.GetService(typeof(IRootObjectProvider)) is IRootObjectProvider rootProvider)
                    context.RootObject = (Styles)rootProvider.RootObject;
                context.IntermediateRoot = new Border();
                var border = (Border)(context.IntermediateRoot);
                ((ISupportInitialize)(border)).BeginInit();
                border.Name = "border";
                context.AvaloniaNameScope.Register("border", border);
                border.Bind(Border.BackgroundProperty, new TemplateBinding(TemplatedControl.BackgroundProperty).ProvideValue(), null);
                border.Bind(Border.BorderBrushProperty, new TemplateBinding(TemplatedControl.BorderBrushProperty).ProvideValue(), null);
                border.Bind(Border.BorderThicknessProperty, new TemplateBinding(TemplatedControl.BorderThicknessProperty).ProvideValue(), null);
                var dockPanel = new DockPanel();
                ((ISupportInitialize)(dockPanel)).BeginInit();
                border.Child = dockPanel;
                dockPanel.Bind(Layoutable.MarginProperty, new TemplateBinding(TemplatedControl.PaddingProperty).ProvideValue(), null);
                // A Panel stacks its children in the same area, so the watermark and the presenter
                // overlap rather than sitting side by side.
                var panel = new Panel();
                ((ISupportInitialize)(panel)).BeginInit();
                dockPanel.Children.Add(panel);
                var watermark = new TextBlock();
                ((ISupportInitialize)(watermark)).BeginInit();
                panel.Children.Add(watermark);
                watermark.Name = "watermark";
                context.AvaloniaNameScope.Register("watermark", watermark);
                // Half opacity makes the watermark text look fainter than the real text drawn by
                // the presenter.
                watermark.Opacity = 0.5;
                // The watermark shows the control's Watermark text, not its Text.
                watermark.Bind(TextBlock.TextProperty, new TemplateBinding(TextBox.WatermarkProperty).ProvideValue(), null);
                // IsNullOrEmpty turns Text into a bool, so the watermark is visible only while
                // Text is null or "", and it hides once one character is typed.
                watermark.Bind(Avalonia.Visual.IsVisibleProperty, new TemplateBinding(TextBox.TextProperty) { Converter = StringConverters.IsNullOrEmpty, }.ProvideValue(), null);
                ((ISupportInitialize)(watermark)).EndInit();
                var textPresenter = new TextPresenter();
                ((ISupportInitialize)(textPresenter)).BeginInit();
                // Added after the watermark, so the presenter comes later in the Panel's child
                // order and is drawn on top of it.
                panel.Children.Add(textPresenter);
                textPresenter.Name = "PART_TextPresenter";
                context.AvaloniaNameScope.Register("PART_TextPresenter", textPresenter);
                textPresenter.Bind(TextBlock.TextProperty, new TemplateBinding(TextBox.TextProperty) { Mode = BindingMode.TwoWay, }.ProvideValue(), null);
                textPresenter.Bind(TextPresenter.CaretIndexProperty, new TemplateBinding(TextBox.CaretIndexProperty).ProvideValue(), null);
                textPresenter.Bind(TextPresenter.SelectionStartProperty, new TemplateBinding(TextBox.SelectionStartProperty).ProvideValue(), null);
                textPresenter.Bind(TextPresenter.SelectionEndProperty, new TemplateBinding(TextBox.SelectionEndProperty).ProvideValue(), null);
                textPresenter.Bind(TextBlock.TextAlignmentProperty, new TemplateBinding(TextBox.TextAlignmentProperty).ProvideValue(), null);
                textPresenter.Bind(TextBlock.TextWrappingProperty, new TemplateBinding(TextBox.TextWrappingProperty).ProvideValue(), null);
                textPresenter.Bind(TextPresenter.PasswordCharProperty, new TemplateBinding(TextBox.PasswordCharProperty).ProvideValue(), null);
                ((ISupportInitialize)(textPresenter)).EndInit();
                ((ISupportInitialize)(panel)).EndInit();
                ((ISupportInitialize)(dockPanel)).EndInit();
                ((ISupportInitialize)(border)).EndInit();
                // EndInit runs in order for the presenter, panel, dock panel and border before the
                // border is returned; the watermark already ended its initialization before the
                // presenter was created.
                return border;
            }
        }
        public partial class XmlNamespaceInfoProvider : IAvaloniaXamlIlXmlNamespaceInfoProvider
        {
            /// <summary>
            /// Maps a key string to the list of namespace entries for it; the property below hands
            /// out this same dictionary object.
            /// </summary>
            internal IReadOnlyDictionary<string, IReadOnlyList<AvaloniaXamlIlXmlNamespaceInfo>> _services;
            /// <summary>
            /// Static instance slot of the interface type; no assignment to it appears here.
            /// </summary>
            public static IAvaloniaXamlIlXmlNamespaceInfoProvider Singleton;
            /// <summary>
            /// Reads the field on each access, so the value seen is whatever _services holds at
            /// that moment, including null.
            /// </summary>
            public virtual IReadOnlyDictionary<string, IReadOnlyList<AvaloniaXamlIlXmlNamespaceInfo>> XmlNamespaces => _services;
        }
    }
}
