namespace CompiledAvaloniaXaml {
    
    
    internal partial class XamlNamespaceProviders {
        
        private class ComboBoxItemStyle {
            
            public static object Build(global::System.IServiceProvider serviceProvider) {
                var __context = new XamlIlContext.Context<Avalonia.Styling.Styles>(serviceProvider, new object[] { XamlNamespaceProviders.BaseXmlNamespaceProvider4.Singleton }, "avares://DordaNix/Resources/Controls/ComboBoxItem.xaml");
                if (serviceProvider != null) {
                    var __rootProvider = serviceProvider.GetService(typeof(global::Avalonia.Markup.Xaml.IRootObjectProvider));
                    if (__rootProvider != null) {
                        __context.RootObject = (Avalonia.Styling.Styles)((global::Avalonia.Markup.Xaml.IRootObjectProvider)__rootProvider).RootObject;
                    }
                }
                __context.IntermediateRoot = new global::Avalonia.Controls.Presenters.ContentPresenter();
                var obj = __context.IntermediateRoot;
                ((global::System.ComponentModel.ISupportInitialize)(obj)).BeginInit();
                ((global::Avalonia.StyledElement)(obj)).Name = "PART_ContentPresenter";
                var __name = obj;
                __context.AvaloniaNameScope.Register("PART_ContentPresenter", __name);
                var presenter = obj;
                var presenterRoot = presenter;
                global::Avalonia.Data.IBinding assignBinding = new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.Primitives.TemplatedControl.BackgroundProperty).ProvideValue();
                global::Avalonia.AvaloniaObjectExtensions.Bind((global::Avalonia.IAvaloniaObject)(presenterRoot), global::Avalonia.Controls.Presenters.ContentPresenter.BackgroundProperty, assignBinding, null);
                var borderBrushTarget = presenter;
                assignBinding = new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.Primitives.TemplatedControl.BorderBrushProperty).ProvideValue();
                global::Avalonia.AvaloniaObjectExtensions.Bind((global::Avalonia.IAvaloniaObject)(borderBrushTarget), global::Avalonia.Controls.Presenters.ContentPresenter.BorderBrushProperty, assignBinding, null);
                var borderThicknessTarget = presenter;
                assignBinding = new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.Primitives.TemplatedControl.BorderThicknessProperty).ProvideValue();
                global::Avalonia.AvaloniaObjectExtensions.Bind((global::Avalonia.IAvaloniaObject)(borderThicknessTarget), global::Avalonia.Controls.Presenters.ContentPresenter.BorderThicknessProperty, assignBinding, null);
                var contentTemplateTarget = presenter;
                assignBinding = new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.ContentControl.ContentTemplateProperty).ProvideValue();
                global::Avalonia.AvaloniaObjectExtensions.Bind((global::Avalonia.IAvaloniaObject)(contentTemplateTarget), global::Avalonia.Controls.Presenters.ContentPresenter.ContentTemplateProperty, assignBinding, null);
                var contentTarget = presenter;
                assignBinding = new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.ContentControl.ContentProperty).ProvideValue();
                global::Avalonia.AvaloniaObjectExtensions.Bind((global::Avalonia.IAvaloniaObject)(contentTarget), global::Avalonia.Controls.Presenters.ContentPresenter.ContentProperty, assignBinding, null);
                var horizontalAlignmentTarget = presenter;
                assignBinding = new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.ContentControl.HorizontalContentAlignmentProperty).ProvideValue();
                global::Avalonia.AvaloniaObjectExtensions.Bind((global::Avalonia.IAvaloniaObject)(horizontalAlignmentTarget), global::Avalonia.Controls.Presenters.ContentPresenter.HorizontalContentAlignmentProperty, assignBinding, null);
                var verticalAlignmentTarget = presenter;
                assignBinding = new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.ContentControl.VerticalContentAlignmentProperty).ProvideValue();
                global::Avalonia.AvaloniaObjectExtensions.Bind((global::Avalonia.IAvaloniaObject)(verticalAlignmentTarget), global::Avalonia.Controls.Presenters.ContentPresenter.VerticalContentAlignmentProperty, assignBinding, null);
                assignBinding = new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.Primitives.TemplatedControl.PaddingProperty).ProvideValue();
                global::Avalonia.AvaloniaObjectExtensions.Bind((global::Avalonia.IAvaloniaObject)(presenter), global::Avalonia.Controls.Presenters.ContentPresenter.PaddingProperty, assignBinding, null);
                ((global::System.ComponentModel.ISupportInitialize)(presenterRoot)).EndInit();
                return obj;
            }
        }
        
        public class DefaultXmlNamespaceProvider16 : global::Avalonia.Markup.Xaml.XamlIl.Runtime.IAvaloniaXamlIlXmlNamespaceInfoProvider {
            
            internal global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IReadOnlyList<global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo>> _services;

            public static global::Avalonia.Markup.Xaml.XamlIl.Runtime.IAvaloniaXamlIlXmlNamespaceInfoProvider Singleton;

            public virtual global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IReadOnlyList<global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo>> XmlNamespaces {
                get {
                    return this._services;
                }
            }

            public DefaultXmlNamespaceProvider16() {
                var d = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IReadOnlyList<global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo>> ();
                _services = d;
                var defaultNamespaces = new global::System.Collections.Generic.List<global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo>();
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia.Animation", ClrAssemblyName = "Avalonia.Animation" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia.Animation.Easings", ClrAssemblyName = "Avalonia.Animation" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia.Animation.Animators", ClrAssemblyName = "Avalonia.Animation" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia.Data.Converters", ClrAssemblyName = "Avalonia.Base" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia.Controls", ClrAssemblyName = "Avalonia.Controls.DataGrid" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia.Controls.Collections", ClrAssemblyName = "Avalonia.Controls.DataGrid" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia.Controls.Primitives", ClrAssemblyName = "Avalonia.Controls.DataGrid" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia", ClrAssemblyName = "Avalonia.Controls" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia.Controls", ClrAssemblyName = "Avalonia.Controls" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia.Controls.Embedding", ClrAssemblyName = "Avalonia.Controls" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia.Controls.Presenters", ClrAssemblyName = "Avalonia.Controls" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia.Controls.Primitives", ClrAssemblyName = "Avalonia.Controls" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia.Controls.Shapes", ClrAssemblyName = "Avalonia.Controls" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia.Controls.Templates", ClrAssemblyName = "Avalonia.Controls" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia.Controls.Notifications", ClrAssemblyName = "Avalonia.Controls" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia.Input", ClrAssemblyName = "Avalonia.Input" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia.Input.GestureRecognizers", ClrAssemblyName = "Avalonia.Input" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia.Layout", ClrAssemblyName = "Avalonia.Layout" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia.Data", ClrAssemblyName = "Avalonia.Markup" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia.Markup.Data", ClrAssemblyName = "Avalonia.Markup" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia.Markup.Xaml.MarkupExtensions", ClrAssemblyName = "Avalonia.Markup.Xaml" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia.Markup.Xaml.Styling", ClrAssemblyName = "Avalonia.Markup.Xaml" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia.Markup.Xaml.Templates", ClrAssemblyName = "Avalonia.Markup.Xaml" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia.Controls", ClrAssemblyName = "Avalonia.Styling" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia.LogicalTree", ClrAssemblyName = "Avalonia.Styling" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia.Styling", ClrAssemblyName = "Avalonia.Styling" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia.Animation", ClrAssemblyName = "Avalonia.Visuals" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia.Media", ClrAssemblyName = "Avalonia.Visuals" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia", ClrAssemblyName = "Avalonia.Visuals" });
                d.Add("", defaultNamespaces);
                var x = new global::System.Collections.Generic.List<global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo>();
                d.Add("x", x);
                var systemNamespaces = new global::System.Collections.Generic.List<global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo>();
                systemNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "System", ClrAssemblyName = "mscorlib" });
                d.Add("sys", systemNamespaces);
            }
            
            static DefaultXmlNamespaceProvider16() {
                XamlNamespaceProviders.DefaultXmlNamespaceProvider16.Singleton = new XamlNamespaceProviders.DefaultXmlNamespaceProvider16();
            }
        }
        
        private class ContextMenuStyle {
            
            public static object Build(global::System.IServiceProvider serviceProvider) {
                var __context = new XamlIlContext.Context<Avalonia.Styling.Styles>(serviceProvider, new object[] { XamlNamespaceProviders.DefaultXmlNamespaceProvider16.Singleton }, "avares://DordaNix/Resources/Controls/ContextMenu.xaml");
                if (serviceProvider != null) {
                    var __rootProvider = serviceProvider.GetService(typeof(global::Avalonia.Markup.Xaml.IRootObjectProvider));
                    if (__rootProvider != null) {
                        __context.RootObject = (Avalonia.Styling.Styles)((global::Avalonia.Markup.Xaml.IRootObjectProvider)__rootProvider).RootObject;
                    }
                }
                __context.IntermediateRoot = new global::Avalonia.Controls.Border();
                var obj = __context.IntermediateRoot;
                ((global::System.ComponentModel.ISupportInitialize)(obj)).BeginInit();
                var border = obj;
                var borderRoot = border;
                global::Avalonia.Data.IBinding assignBinding = new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.Primitives.TemplatedControl.BackgroundProperty).ProvideValue();
                global::Avalonia.AvaloniaObjectExtensions.Bind((global::Avalonia.IAvaloniaObject)(borderRoot), global::Avalonia.Controls.Border.BackgroundProperty, assignBinding, null);
                var borderBrushTarget = border;
                assignBinding = new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.Primitives.TemplatedControl.BorderBrushProperty).ProvideValue();
                global::Avalonia.AvaloniaObjectExtensions.Bind((global::Avalonia.IAvaloniaObject)(borderBrushTarget), global::Avalonia.Controls.Border.BorderBrushProperty, assignBinding, null);
                var borderThicknessTarget = border;
                assignBinding = new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.Primitives.TemplatedControl.BorderThicknessProperty).ProvideValue();
                global::Avalonia.AvaloniaObjectExtensions.Bind((global::Avalonia.IAvaloniaObject)(borderThicknessTarget), global::Avalonia.Controls.Border.BorderThicknessProperty, assignBinding, null);
                var paddingTarget = border;
                assignBinding = new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.Primitives.TemplatedControl.PaddingProperty).ProvideValue();
                global::Avalonia.AvaloniaObjectExtensions.Bind((global::Avalonia.IAvaloniaObject)(paddingTarget), global::Avalonia.Controls.Decorator.PaddingProperty, assignBinding, null);
                var childHost = border;
                var itemsPresenter = new global::Avalonia.Controls.Presenters.ItemsPresenter();
                var presenter = itemsPresenter;
                ((global::System.ComponentModel.ISupportInitialize)(itemsPresenter)).BeginInit();
                ((global::Avalonia.Controls.Decorator)(childHost)).Child = (Avalonia.Controls.IControl)(itemsPresenter);
                var presenterInit = presenter;
                var presenterTarget = presenter;
                presenter.Name = "PART_ItemsPresenter";
                var __name = presenter;
                __context.AvaloniaNameScope.Register("PART_ItemsPresenter", __name);
                var itemsTarget = presenterTarget;
                assignBinding = new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.ItemsControl.ItemsProperty).ProvideValue();
                global::Avalonia.AvaloniaObjectExtensions.Bind((global::Avalonia.IAvaloniaObject)(itemsTarget), global::Avalonia.Controls.Presenters.ItemsPresenterBase.ItemsProperty, assignBinding, null);
                var itemsPanelTarget = presenterTarget;
                assignBinding = new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.ItemsControl.ItemsPanelProperty).ProvideValue();
                global::Avalonia.AvaloniaObjectExtensions.Bind((global::Avalonia.IAvaloniaObject)(itemsPanelTarget), global::Avalonia.Controls.Presenters.ItemsPresenterBase.ItemsPanelProperty, assignBinding, null);
                var itemTemplateTarget = presenterTarget;
                assignBinding = new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.ItemsControl.ItemTemplateProperty).ProvideValue();
                global::Avalonia.AvaloniaObjectExtensions.Bind((global::Avalonia.IAvaloniaObject)(itemTemplateTarget), global::Avalonia.Controls.Presenters.ItemsPresenterBase.ItemTemplateProperty, assignBinding, null);
                global::Avalonia.Input.KeyboardNavigation.SetTabNavigation(((global::Avalonia.Input.InputElement)(presenterTarget)), global::Avalonia.Input.KeyboardNavigationMode.Continue);
                ((global::System.ComponentModel.ISupportInitialize)(presenterInit)).EndInit();
                ((global::System.ComponentModel.ISupportInitialize)(borderRoot)).EndInit();
                return obj;
            }
        }
        
        public class CoreXmlNamespaceProvider7 : global::Avalonia.Markup.Xaml.XamlIl.Runtime.IAvaloniaXamlIlXmlNamespaceInfoProvider {
            
            internal global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IReadOnlyList<global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo>> _services;

            public static global::Avalonia.Markup.Xaml.XamlIl.Runtime.IAvaloniaXamlIlXmlNamespaceInfoProvider Singleton;

            public virtual global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IReadOnlyList<global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo>> XmlNamespaces {
                get {
                    return this._services;
                }
            }

            public CoreXmlNamespaceProvider7() {
                var d = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IReadOnlyList<global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo>> ();
                _services = d;
                var defaultNamespaces = new global::System.Collections.Generic.List<global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo>();
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia.Animation", ClrAssemblyName = "Avalonia.Animation" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia.Animation.Easings", ClrAssemblyName = "Avalonia.Animation" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia.Animation.Animators", ClrAssemblyName = "Avalonia.Animation" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia.Data.Converters", ClrAssemblyName = "Avalonia.Base" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia.Controls", ClrAssemblyName = "Avalonia.Controls.DataGrid" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia.Controls.Collections", ClrAssemblyName = "Avalonia.Controls.DataGrid" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia.Controls.Primitives", ClrAssemblyName = "Avalonia.Controls.DataGrid" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia", ClrAssemblyName = "Avalonia.Controls" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia.Controls", ClrAssemblyName = "Avalonia.Controls" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia.Controls.Embedding", ClrAssemblyName = "Avalonia.Controls" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia.Controls.Presenters", ClrAssemblyName = "Avalonia.Controls" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia.Controls.Primitives", ClrAssemblyName = "Avalonia.Controls" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia.Controls.Shapes", ClrAssemblyName = "Avalonia.Controls" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia.Controls.Templates", ClrAssemblyName = "Avalonia.Controls" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia.Controls.Notifications", ClrAssemblyName = "Avalonia.Controls" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia.Input", ClrAssemblyName = "Avalonia.Input" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia.Input.GestureRecognizers", ClrAssemblyName = "Avalonia.Input" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia.Layout", ClrAssemblyName = "Avalonia.Layout" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia.Data", ClrAssemblyName = "Avalonia.Markup" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia.Markup.Data", ClrAssemblyName = "Avalonia.Markup" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia.Markup.Xaml.MarkupExtensions", ClrAssemblyName = "Avalonia.Markup.Xaml" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia.Markup.Xaml.Styling", ClrAssemblyName = "Avalonia.Markup.Xaml" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia.Markup.Xaml.Templates", ClrAssemblyName = "Avalonia.Markup.Xaml" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia.Controls", ClrAssemblyName = "Avalonia.Styling" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia.LogicalTree", ClrAssemblyName = "Avalonia.Styling" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia.Styling", ClrAssemblyName = "Avalonia.Styling" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia.Animation", ClrAssemblyName = "Avalonia.Visuals" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia.Media", ClrAssemblyName = "Avalonia.Visuals" });
                defaultNamespaces.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() { ClrNamespace = "Avalonia", ClrAssemblyName = "Avalonia.Visuals" });
                d.Add("", defaultNamespaces);
                var x = new global::System.Collections.Generic.List<global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo>();
                d.Add("x", x);
            }
            
            static CoreXmlNamespaceProvider7() {
                XamlNamespaceProviders.CoreXmlNamespaceProvider7.Singleton = new XamlNamespaceProviders.CoreXmlNamespaceProvider7();
            }
        }
        
        public partial class DefaultXmlNamespaceProvider17 : global::Avalonia.Markup.Xaml.XamlIl.Runtime.IAvaloniaXamlIlXmlNamespaceInfoProvider {
            
            internal global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IReadOnlyList<global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo>> _services;

            public static global::Avalonia.Markup.Xaml.XamlIl.Runtime.IAvaloniaXamlIlXmlNamespaceInfoProvider Singleton;

            public virtual global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IReadOnlyList<global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo>> XmlNamespaces {
                get {
                    return this._services;
                }
            }
        }
    }
}
