#pragma warning disable 1591

namespace CompiledAvaloniaXaml {
    internal partial class XamlNamespaceProviders {
        public partial class DefaultNamespaceInfoProvider3: global::Avalonia.Markup.Xaml.XamlIl.Runtime.IAvaloniaXamlIlXmlNamespaceInfoProvider {
            static DefaultNamespaceInfoProvider3() {
                Singleton = new DefaultNamespaceInfoProvider3();
            }
        }
        private class TabControlStylesBuilder {
            public static object Build(global::System.IServiceProvider serviceProvider)
            {
                var context = new XamlIlContext.Context<global::Avalonia.Styling.Styles>(serviceProvider, new object[] { XamlNamespaceProviders.DefaultNamespaceInfoProvider3.Singleton }, "avares://DordaNix/Resources/Controls/TabControl.xaml");
                object element;
                if(serviceProvider!=null)
                {
                    element = serviceProvider.GetService(typeof(global::Avalonia.Markup.Xaml.IRootObjectProvider));
                    if(element!=null) context.RootObject = (global::Avalonia.Styling.Styles)((global::Avalonia.Markup.Xaml.IRootObjectProvider)element).RootObject;
                }
                context.IntermediateRoot = new global::Avalonia.Controls.Border();
                var root = context.IntermediateRoot;
                ((global::System.ComponentModel.ISupportInitialize)(root)).BeginInit();
                {
                    var rootBorder = (global::Avalonia.Controls.Border)(root);
                    global::Avalonia.AvaloniaObjectExtensions.Bind(rootBorder,global::Avalonia.Layout.Layoutable.MarginProperty,new global::Avalonia.Data.TemplateBinding(global::Avalonia.Layout.Layoutable.MarginProperty).ProvideValue(), null);
                    global::Avalonia.AvaloniaObjectExtensions.Bind(rootBorder,global::Avalonia.Controls.Border.BorderBrushProperty,new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.Primitives.TemplatedControl.BorderBrushProperty).ProvideValue(), null);
                    global::Avalonia.AvaloniaObjectExtensions.Bind(rootBorder,global::Avalonia.Controls.Border.BorderThicknessProperty,new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.Primitives.TemplatedControl.BorderThicknessProperty).ProvideValue(), null);
                    global::Avalonia.AvaloniaObjectExtensions.Bind(rootBorder,global::Avalonia.Layout.Layoutable.HorizontalAlignmentProperty,new global::Avalonia.Data.TemplateBinding(global::Avalonia.Layout.Layoutable.HorizontalAlignmentProperty).ProvideValue(), null);
                    global::Avalonia.AvaloniaObjectExtensions.Bind(rootBorder,global::Avalonia.Layout.Layoutable.VerticalAlignmentProperty,new global::Avalonia.Data.TemplateBinding(global::Avalonia.Layout.Layoutable.VerticalAlignmentProperty).ProvideValue(), null);
                    {
                        var dockPanel = new global::Avalonia.Controls.DockPanel();
                        rootBorder.Child = dockPanel;
                        ((global::System.ComponentModel.ISupportInitialize)(dockPanel)).BeginInit();
                        {
                            var panel = (global::Avalonia.Controls.DockPanel)(dockPanel);
                            {
                                var headerBorder = new global::Avalonia.Controls.Border();
                                panel.Children.Add(headerBorder);
                                ((global::System.ComponentModel.ISupportInitialize)(headerBorder)).BeginInit();
                                {
                                    var header = (global::Avalonia.Controls.Border)(headerBorder);
                                    global::Avalonia.AvaloniaObjectExtensions.Bind(header,global::Avalonia.Controls.Border.BackgroundProperty,new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.Primitives.TemplatedControl.BackgroundProperty).ProvideValue(), null);
                                    global::Avalonia.Controls.DockPanel.SetDock(header, global::Avalonia.Controls.Dock.Top);
                                    {
                                        var itemsPresenter = new global::Avalonia.Controls.Presenters.ItemsPresenter();
                                        header.Child = itemsPresenter;
                                        ((global::System.ComponentModel.ISupportInitialize)(itemsPresenter)).BeginInit();
                                        {
                                            var items = (global::Avalonia.Controls.Presenters.ItemsPresenter)(itemsPresenter);
                                            items.Name = "PART_ItemsPresenter";
                                            element = items;
                                            context.AvaloniaNameScope.Register("PART_ItemsPresenter", element);
                                            global::Avalonia.AvaloniaObjectExtensions.Bind(items,global::Avalonia.Controls.Presenters.ItemsPresenterBase.ItemsProperty,new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.ItemsControl.ItemsProperty).ProvideValue(), null);
                                            global::Avalonia.AvaloniaObjectExtensions.Bind(items,global::Avalonia.Controls.Presenters.ItemsPresenterBase.ItemsPanelProperty,new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.ItemsControl.ItemsPanelProperty).ProvideValue(), null);
                                            global::Avalonia.AvaloniaObjectExtensions.Bind(items,global::Avalonia.Controls.Presenters.ItemsPresenterBase.ItemTemplateProperty,new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.ItemsControl.ItemTemplateProperty).ProvideValue(), null);
                                        }
                                        ((global::System.ComponentModel.ISupportInitialize)(itemsPresenter)).EndInit();
                                    }
                                }
                                ((global::System.ComponentModel.ISupportInitialize)(headerBorder)).EndInit();
                            }
                            {
                                var contentPresenter = new global::Avalonia.Controls.Presenters.ContentPresenter();
                                panel.Children.Add(contentPresenter);
                                ((global::System.ComponentModel.ISupportInitialize)(contentPresenter)).BeginInit();
                                {
                                    var contentHost = (global::Avalonia.Controls.Presenters.ContentPresenter)(contentPresenter);
                                    contentHost.Name = "PART_SelectedContentHost";
                                    element = contentHost;
                                    context.AvaloniaNameScope.Register("PART_SelectedContentHost", element);
                                    global::Avalonia.AvaloniaObjectExtensions.Bind(contentHost,global::Avalonia.Layout.Layoutable.MarginProperty,new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.Primitives.TemplatedControl.PaddingProperty).ProvideValue(), null);
                                    global::Avalonia.AvaloniaObjectExtensions.Bind(contentHost,global::Avalonia.Controls.Presenters.ContentPresenter.HorizontalContentAlignmentProperty,new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.TabControl.HorizontalContentAlignmentProperty).ProvideValue(), null);
                                    global::Avalonia.AvaloniaObjectExtensions.Bind(contentHost,global::Avalonia.Controls.Presenters.ContentPresenter.VerticalContentAlignmentProperty,new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.TabControl.VerticalContentAlignmentProperty).ProvideValue(), null);
                                    global::Avalonia.AvaloniaObjectExtensions.Bind(contentHost,global::Avalonia.Controls.Presenters.ContentPresenter.ContentProperty,new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.TabControl.SelectedContentProperty).ProvideValue(), null);
                                    global::Avalonia.AvaloniaObjectExtensions.Bind(contentHost,global::Avalonia.Controls.Presenters.ContentPresenter.ContentTemplateProperty,new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.TabControl.SelectedContentTemplateProperty).ProvideValue(), null);
                                }
                                ((global::System.ComponentModel.ISupportInitialize)(contentPresenter)).EndInit();
                            }
                        }
                        ((global::System.ComponentModel.ISupportInitialize)(dockPanel)).EndInit();
                    }
                }
                ((global::System.ComponentModel.ISupportInitialize)(root)).EndInit();
                return root;
            }
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public class ControlsXmlNamespaceProvider2: global::Avalonia.Markup.Xaml.XamlIl.Runtime.IAvaloniaXamlIlXmlNamespaceInfoProvider {
            internal global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IReadOnlyList<global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo>> _services;
            public static global::Avalonia.Markup.Xaml.XamlIl.Runtime.IAvaloniaXamlIlXmlNamespaceInfoProvider Singleton;
            public virtual global::System.Collections.Generic.IReadOnlyDictionary<string,global::System.Collections.Generic.IReadOnlyList<global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo>> XmlNamespaces {
                get {
                    return _services;
                }
            }
            public ControlsXmlNamespaceProvider2() {
                var namespaces = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IReadOnlyList<global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo>>();
                _services = namespaces;
                var infos = new global::System.Collections.Generic.List<global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo>();
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia.Animation", ClrAssemblyName = "Avalonia.Animation"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia.Animation.Easings", ClrAssemblyName = "Avalonia.Animation"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia.Animation.Animators", ClrAssemblyName = "Avalonia.Animation"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia.Data.Converters", ClrAssemblyName = "Avalonia.Base"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia.Controls", ClrAssemblyName = "Avalonia.Controls.DataGrid"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia.Controls.Collections", ClrAssemblyName = "Avalonia.Controls.DataGrid"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia.Controls.Primitives", ClrAssemblyName = "Avalonia.Controls.DataGrid"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia", ClrAssemblyName = "Avalonia.Controls"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia.Controls", ClrAssemblyName = "Avalonia.Controls"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia.Controls.Embedding", ClrAssemblyName = "Avalonia.Controls"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia.Controls.Presenters", ClrAssemblyName = "Avalonia.Controls"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia.Controls.Primitives", ClrAssemblyName = "Avalonia.Controls"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia.Controls.Shapes", ClrAssemblyName = "Avalonia.Controls"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia.Controls.Templates", ClrAssemblyName = "Avalonia.Controls"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia.Controls.Notifications", ClrAssemblyName = "Avalonia.Controls"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia.Input", ClrAssemblyName = "Avalonia.Input"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia.Input.GestureRecognizers", ClrAssemblyName = "Avalonia.Input"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia.Layout", ClrAssemblyName = "Avalonia.Layout"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia.Data", ClrAssemblyName = "Avalonia.Markup"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia.Markup.Data", ClrAssemblyName = "Avalonia.Markup"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia.Markup.Xaml.MarkupExtensions", ClrAssemblyName = "Avalonia.Markup.Xaml"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia.Markup.Xaml.Styling", ClrAssemblyName = "Avalonia.Markup.Xaml"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia.Markup.Xaml.Templates", ClrAssemblyName = "Avalonia.Markup.Xaml"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia.Controls", ClrAssemblyName = "Avalonia.Styling"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia.LogicalTree", ClrAssemblyName = "Avalonia.Styling"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia.Styling", ClrAssemblyName = "Avalonia.Styling"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia.Animation", ClrAssemblyName = "Avalonia.Visuals"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia.Media", ClrAssemblyName = "Avalonia.Visuals"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia", ClrAssemblyName = "Avalonia.Visuals"});
                namespaces.Add("", infos);
                infos = new global::System.Collections.Generic.List<global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo>();
                namespaces.Add("x", infos);
                infos = new global::System.Collections.Generic.List<global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo>();
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "DordaNix.Controls", ClrAssemblyName = "DordaNix"});
                namespaces.Add("controls", infos);
            }
            static ControlsXmlNamespaceProvider2() {
                Singleton = new ControlsXmlNamespaceProvider2();
            }
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public class XamlRuntimeServices: global::Avalonia.Markup.Xaml.XamlIl.Runtime.IAvaloniaXamlIlXmlNamespaceInfoProvider {
            internal global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IReadOnlyList<global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo>> _services;
            public static global::Avalonia.Markup.Xaml.XamlIl.Runtime.IAvaloniaXamlIlXmlNamespaceInfoProvider Singleton;
            public virtual global::System.Collections.Generic.IReadOnlyDictionary<string,global::System.Collections.Generic.IReadOnlyList<global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo>> XmlNamespaces {
                get {
                    return _services;
                }
            }
            public XamlRuntimeServices() {
                var namespaces = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IReadOnlyList<global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo>>();
                _services = namespaces;
                var infos = new global::System.Collections.Generic.List<global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo>();
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia.Animation", ClrAssemblyName = "Avalonia.Animation"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia.Animation.Easings", ClrAssemblyName = "Avalonia.Animation"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia.Animation.Animators", ClrAssemblyName = "Avalonia.Animation"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia.Data.Converters", ClrAssemblyName = "Avalonia.Base"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia.Controls", ClrAssemblyName = "Avalonia.Controls.DataGrid"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia.Controls.Collections", ClrAssemblyName = "Avalonia.Controls.DataGrid"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia.Controls.Primitives", ClrAssemblyName = "Avalonia.Controls.DataGrid"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia", ClrAssemblyName = "Avalonia.Controls"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia.Controls", ClrAssemblyName = "Avalonia.Controls"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia.Controls.Embedding", ClrAssemblyName = "Avalonia.Controls"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia.Controls.Presenters", ClrAssemblyName = "Avalonia.Controls"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia.Controls.Primitives", ClrAssemblyName = "Avalonia.Controls"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia.Controls.Shapes", ClrAssemblyName = "Avalonia.Controls"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia.Controls.Templates", ClrAssemblyName = "Avalonia.Controls"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia.Controls.Notifications", ClrAssemblyName = "Avalonia.Controls"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia.Input", ClrAssemblyName = "Avalonia.Input"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia.Input.GestureRecognizers", ClrAssemblyName = "Avalonia.Input"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia.Layout", ClrAssemblyName = "Avalonia.Layout"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia.Data", ClrAssemblyName = "Avalonia.Markup"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia.Markup.Data", ClrAssemblyName = "Avalonia.Markup"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia.Markup.Xaml.MarkupExtensions", ClrAssemblyName = "Avalonia.Markup.Xaml"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia.Markup.Xaml.Styling", ClrAssemblyName = "Avalonia.Markup.Xaml"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia.Markup.Xaml.Templates", ClrAssemblyName = "Avalonia.Markup.Xaml"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia.Controls", ClrAssemblyName = "Avalonia.Styling"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia.LogicalTree", ClrAssemblyName = "Avalonia.Styling"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia.Styling", ClrAssemblyName = "Avalonia.Styling"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia.Animation", ClrAssemblyName = "Avalonia.Visuals"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia.Media", ClrAssemblyName = "Avalonia.Visuals"});
                infos.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo{ClrNamespace = "Avalonia", ClrAssemblyName = "Avalonia.Visuals"});
                namespaces.Add("", infos);
                infos = new global::System.Collections.Generic.List<global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo>();
                namespaces.Add("x", infos);
            }
            static XamlRuntimeServices() {
                Singleton = new XamlRuntimeServices();
            }
        }
    }
}
#pragma warning restore 1591
