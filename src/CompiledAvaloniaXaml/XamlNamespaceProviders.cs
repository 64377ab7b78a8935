/*
 * Builds Avalonia Style and Styles objects and fills their resource dictionaries from values named
 * by avares XAML resources under DordaNix/Resources. Each Create method allocates an empty object
 * and passes it to the matching Populate method, which fills it in place and returns nothing.
 * Every Populate method follows the same sequence: build a context around the target, set it as
 * the root, add key/value pairs to Resources, then finish the name scope. The Chinese font style
 * and the default font settings style register the same five keys with different values, so
 * whichever Style is applied decides the font family and weights found under those keys.
 */
namespace CompiledAvaloniaXaml
{
    using global::System;
    using System.CodeDom.Compiler;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using global::System.ComponentModel;
    using global::System.Linq;
    using global::System.IO;
    using global::System.Threading.Tasks;
    using global::Avalonia;
    using global::Avalonia.Controls;
    using global::Avalonia.Media;
    using global::Avalonia.Media.Imaging;
    using global::Avalonia.Styling;
    using global::Avalonia.Markup.Xaml.Styling;
    using global::Avalonia.Input;
    using global::Avalonia.Markup;
    using global::Avalonia.Layout;
    using global::Avalonia.Animation;
    using global::Avalonia.Platform;
    using global::Avalonia.Animation.Animators;
    
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal partial class XamlNamespaceProviders
    {
        /// <summary>
        /// Populates the object using the passed in root.
        /// </summary>
        /// <param name="p"></param>
        /// <param name="obj"></param>
        public static void PopulateChineseFontStyle(IServiceProvider? p, global::Avalonia.Styling.Style obj)
        {
            // The context is typed to Style and receives the service provider, the document's
            // Singleton object in a one-element array, and the avares URI of the XAML resource the
            // values are described by; the same context is later handed to the font family
            // converter.
            var context = new XamlIlContext.Context<global::Avalonia.Styling.Style>(p,new object[]{ChineseFontSettingsDocument.Singleton}, "avares://DordaNix/Resources/ChineseFontSettings.xaml");
            // RootObject and IntermediateRoot are both set to the caller's Style before any
            // resource is built, so anything resolving through the context sees the object being
            // filled rather than a new one.
            context.RootObject = obj;
            context.IntermediateRoot = obj;
            // Casting through object lets the `as` test compile even though Style is not known to
            // be a StyledElement; when the cast fails the variable is null and the name scope is
            // not attached to obj.
            var restyleTarget = ((object)obj as StyledElement);

            var __temp0 = obj;
            //ChineseFontSettings.xaml
            
            //Resources
            global::Avalonia.Styling.Style __parent1;
            // __temp1 and __parent1 both alias obj, so every resource below lands in the caller's
            // Style.
            var __temp1 = __parent1 = __temp0;
            if (__parent1 != null)
            {
                // Pushed here and popped below under the same null test, so the context's parent
                // stack stays balanced whether or not obj is null.
                context.PushParent(__parent1);
            }
            //Items
            global::Avalonia.Styling.Style __parent3 = __temp1;
            // All four weight keys are mapped to FontWeight.Normal in this style, while
            // PopulateDefaultFontSettings maps the same keys to Bold, Medium, Normal and
            // ExtraBold; a lookup of FontWeight_Bold therefore yields Normal when this style
            // supplies it.
            if (__parent3 != null)
            {
                var __item4 = global::Avalonia.Media.FontWeight.Normal;
                __parent3.Resources.Add("FontWeight_Bold", __item4);
                var __item5 = global::Avalonia.Media.FontWeight.Normal;
                __parent3.Resources.Add("FontWeight_Medium", __item5);
                var __item6 = global::Avalonia.Media.FontWeight.Normal;
                __parent3.Resources.Add("FontWeight_Normal", __item6);
                var __item7 = global::Avalonia.Media.FontWeight.Normal;
                __parent3.Resources.Add("FontWeight_ExtraBold", __item7);
                // FontFamilyTypeConverter parses the comma-separated string into one FontFamily
                // whose names are tried in order as fallbacks, PingFang TC first, then
                // Inconsolata, then Microsoft JhengHei. The context is passed as the converter's
                // type descriptor context, and the invariant culture keeps parsing independent of
                // the user's locale.
                var __item8 = (global::Avalonia.Media.FontFamily)new global::Avalonia.Markup.Xaml.Converters.FontFamilyTypeConverter().ConvertFrom(context, global::System.Globalization.CultureInfo.InvariantCulture, "PingFang TC, Inconsolata, Microsoft JhengHei");
                __parent3.Resources.Add("ApplicationFont", __item8);
            }
            // Pops the parent pushed above, undoing the push only if it happened.
            if (__parent1 != null)
            {
                context.PopParent();
            }
            // SetNameScope runs only when obj is also a StyledElement; in every case the context's
            // scope is completed on the next line.
            if (restyleTarget != null)
            {
                global::Avalonia.Controls.NameScope.SetNameScope(restyleTarget, context.AvaloniaNameScope);
            }
            // Completing the scope comes last, after all resources are added, so the scope is
            // finished only once population is done.
            context.AvaloniaNameScope.Complete();
        }
        
        /// <summary>
        /// Returns a fresh Style filled by PopulateChineseFontStyle; passing null as the provider
        /// is allowed by the nullable signature and is forwarded unchanged.
        /// </summary>
        public static global::Avalonia.Styling.Style CreateChineseFontStyle(IServiceProvider? parentServiceProvider)
        {
            var obj = new global::Avalonia.Styling.Style();
            PopulateChineseFontStyle(parentServiceProvider, obj);
            return obj;
        }
        
        /// <summary>
        /// Each CreateStylesNN method below has the same shape: allocate an empty Styles
        /// collection, fill it with the PopulateStylesNN method of the same number, and return it.
        /// The two-digit suffix is the only thing that ties a Create method to its Populate method.
        /// </summary>
        public static global::Avalonia.Styling.Styles CreateStyles01(IServiceProvider? parentServiceProvider)
        {
            var obj = new global::Avalonia.Styling.Styles();
            PopulateStyles01(parentServiceProvider, obj);
            return obj;
        }
        
        public static global::Avalonia.Styling.Styles CreateStyles02(IServiceProvider? parentServiceProvider)
        {
            var obj = new global::Avalonia.Styling.Styles();
            PopulateStyles02(parentServiceProvider, obj);
            return obj;
        }
        
        public static global::Avalonia.Styling.Styles CreateStyles03(IServiceProvider? parentServiceProvider)
        {
            var obj = new global::Avalonia.Styling.Styles();
            PopulateStyles03(parentServiceProvider, obj);
            return obj;
        }
        
        public static global::Avalonia.Styling.Styles CreateStyles04(IServiceProvider? parentServiceProvider)
        {
            var obj = new global::Avalonia.Styling.Styles();
            PopulateStyles04(parentServiceProvider, obj);
            return obj;
        }
        
        public static global::Avalonia.Styling.Styles CreateStyles05(IServiceProvider? parentServiceProvider)
        {
            var obj = new global::Avalonia.Styling.Styles();
            PopulateStyles05(parentServiceProvider, obj);
            return obj;
        }
        
        public static global::Avalonia.Styling.Styles CreateStyles06(IServiceProvider? parentServiceProvider)
        {
            var obj = new global::Avalonia.Styling.Styles();
            PopulateStyles06(parentServiceProvider, obj);
            return obj;
        }
        
        public static global::Avalonia.Styling.Styles CreateStyles07(IServiceProvider? parentServiceProvider)
        {
            var obj = new global::Avalonia.Styling.Styles();
            PopulateStyles07(parentServiceProvider, obj);
            return obj;
        }
        
        public static global::Avalonia.Styling.Styles CreateStyles08(IServiceProvider? parentServiceProvider)
        {
            var obj = new global::Avalonia.Styling.Styles();
            PopulateStyles08(parentServiceProvider, obj);
            return obj;
        }
        
        public static global::Avalonia.Styling.Styles CreateStyles09(IServiceProvider? parentServiceProvider)
        {
            var obj = new global::Avalonia.Styling.Styles();
            PopulateStyles09(parentServiceProvider, obj);
            return obj;
        }
        
        public static global::Avalonia.Styling.Styles CreateStyles10(IServiceProvider? parentServiceProvider)
        {
            var obj = new global::Avalonia.Styling.Styles();
            PopulateStyles10(parentServiceProvider, obj);
            return obj;
        }
        
        public static global::Avalonia.Styling.Styles CreateStyles11(IServiceProvider? parentServiceProvider)
        {
            var obj = new global::Avalonia.Styling.Styles();
            PopulateStyles11(parentServiceProvider, obj);
            return obj;
        }
        
        public static global::Avalonia.Styling.Styles CreateStyles12(IServiceProvider? parentServiceProvider)
        {
            var obj = new global::Avalonia.Styling.Styles();
            PopulateStyles12(parentServiceProvider, obj);
            return obj;
        }
        
        public static global::Avalonia.Styling.Styles CreateStyles13(IServiceProvider? parentServiceProvider)
        {
            var obj = new global::Avalonia.Styling.Styles();
            PopulateStyles13(parentServiceProvider, obj);
            return obj;
        }
        
        public static global::Avalonia.Styling.Styles CreateStyles14(IServiceProvider? parentServiceProvider)
        {
            var obj = new global::Avalonia.Styling.Styles();
            PopulateStyles14(parentServiceProvider, obj);
            return obj;
        }
        
        public static global::Avalonia.Styling.Styles CreateStyles15(IServiceProvider? parentServiceProvider)
        {
            var obj = new global::Avalonia.Styling.Styles();
            PopulateStyles15(parentServiceProvider, obj);
            return obj;
        }
        
        public static global::Avalonia.Styling.Styles CreateStyles16(IServiceProvider? parentServiceProvider)
        {
            var obj = new global::Avalonia.Styling.Styles();
            PopulateStyles16(parentServiceProvider, obj);
            return obj;
        }
        
        public static global::Avalonia.Styling.Styles CreateStyles17(IServiceProvider? parentServiceProvider)
        {
            var obj = new global::Avalonia.Styling.Styles();
            PopulateStyles17(parentServiceProvider, obj);
            return obj;
        }
        
        public static global::Avalonia.Styling.Styles CreateStyles18(IServiceProvider? parentServiceProvider)
        {
            var obj = new global::Avalonia.Styling.Styles();
            PopulateStyles18(parentServiceProvider, obj);
            return obj;
        }
        
        public static global::Avalonia.Styling.Styles CreateStyles19(IServiceProvider? parentServiceProvider)
        {
            var obj = new global::Avalonia.Styling.Styles();
            PopulateStyles19(parentServiceProvider, obj);
            return obj;
        }
        
        public static global::Avalonia.Styling.Styles CreateStyles20(IServiceProvider? parentServiceProvider)
        {
            var obj = new global::Avalonia.Styling.Styles();
            PopulateStyles20(parentServiceProvider, obj);
            return obj;
        }
        
        public static global::Avalonia.Styling.Styles CreateStyles21(IServiceProvider? parentServiceProvider)
        {
            var obj = new global::Avalonia.Styling.Styles();
            PopulateStyles21(parentServiceProvider, obj);
            return obj;
        }
        
        public static global::Avalonia.Styling.Styles CreateStyles22(IServiceProvider? parentServiceProvider)
        {
            var obj = new global::Avalonia.Styling.Styles();
            PopulateStyles22(parentServiceProvider, obj);
            return obj;
        }
        
        /// <summary>
        /// Last of the numbered factories; like the others it returns the populated collection, not
        /// a copy.
        /// </summary>
        public static global::Avalonia.Styling.Styles CreateStyles23(IServiceProvider? parentServiceProvider)
        {
            var obj = new global::Avalonia.Styling.Styles();
            PopulateStyles23(parentServiceProvider, obj);
            return obj;
        }
        
        /// <summary>
        /// Populates the object using the passed in root.
        /// </summary>
        /// <param name="p"></param>
        /// <param name="obj"></param>
        public static void PopulateDefaultTheme(IServiceProvider? p, global::Avalonia.Styling.Style obj)
        {
            // Same setup as the font styles, but tied to Default.xaml and
            // DefaultThemeDocument.Singleton.
            var context = new XamlIlContext.Context<global::Avalonia.Styling.Style>(p,new object[]{DefaultThemeDocument.Singleton}, "avares://DordaNix/Resources/Default.xaml");
            context.RootObject = obj;
            context.IntermediateRoot = obj;
            // As in the font styles, this is null unless obj is a StyledElement, which limits the
            // name scope attachment at the end.
            var restyleTarget = ((object)obj as StyledElement);

            var __temp0 = obj;
            //Default.xaml
            
            //Resources
            global::Avalonia.Styling.Style __parent1;
            // Unlike the two font methods, resources here are added straight to __parent1 without
            // PushParent or PopParent, so the context's parent stack is never changed by this
            // method.
            var __temp1 = __parent1 = __temp0;
            if (__parent1 != null)
            {
                // The d suffix stores the sizes as boxed doubles (21, 12 and 11), the type
                // Avalonia uses for font sizes; an integer literal would be stored as a boxed int
                // instead.
                var __item3 = 21d;
                __parent1.Resources.Add("TitleBar_Titles_FontSize", __item3);
                var __item4 = 12d;
                __parent1.Resources.Add("GroupBoxTitleFontSize", __item4);
                var __item5 = 11d;
                __parent1.Resources.Add("DefaultFontSize", __item5);
                // Each brush is a new SolidColorBrush whose Color comes from Color.Parse, which
                // accepts #AARRGGBB hex strings and named colors such as LightGray; #FFFFFFFF here
                // is fully opaque white.
                var __item6 = new global::Avalonia.Media.SolidColorBrush { Color = global::Avalonia.Media.Color.Parse("#FFFFFFFF") };
                __parent1.Resources.Add("TitleBar_Titles_DefaultColor", __item6);
                var __item7 = new global::Avalonia.Media.SolidColorBrush { Color = global::Avalonia.Media.Color.Parse("#FFFFDE03") };
                __parent1.Resources.Add("FavouritesColorBrush", __item7);
                var __item8 = new global::Avalonia.Media.SolidColorBrush { Color = global::Avalonia.Media.Color.Parse("LightGray") };
                __parent1.Resources.Add("MainWindowSearchBox", __item8);
                var __item9 = new global::Avalonia.Media.SolidColorBrush { Color = global::Avalonia.Media.Color.Parse("#FFFAFAFA") };
                __parent1.Resources.Add("MaterialDesignLightBackground", __item9);
                // In #DD000000 the alpha byte is 0xDD, 221 of 255, so the light foreground is
                // black at about 87% opacity.
                var __item10 = new global::Avalonia.Media.SolidColorBrush { Color = global::Avalonia.Media.Color.Parse("#DD000000") };
                __parent1.Resources.Add("MaterialDesignLightForeground", __item10);
                var __item11 = new global::Avalonia.Media.SolidColorBrush { Color = global::Avalonia.Media.Color.Parse("#FF303030") };
                __parent1.Resources.Add("MaterialDesignDarkBackground", __item11);
                var __item12 = new global::Avalonia.Media.SolidColorBrush { Color = global::Avalonia.Media.Color.Parse("#FFFAFAFA") };
                __parent1.Resources.Add("MaterialDesignDarkForeground", __item12);
                // The two separator brushes use alpha 0x1F, 31 of 255 or about 12% opacity: black
                // for the dark-named key and white for the light-named key, as the hex values
                // show.
                var __item13 = new global::Avalonia.Media.SolidColorBrush { Color = global::Avalonia.Media.Color.Parse("#1F000000") };
                __parent1.Resources.Add("MaterialDesignDarkSeparatorBackground", __item13);
                var __item14 = new global::Avalonia.Media.SolidColorBrush { Color = global::Avalonia.Media.Color.Parse("#1FFFFFFF") };
                __parent1.Resources.Add("MaterialDesignLightSeparatorBackground", __item14);
                // The selected list item background is opaque #FF2E3B84 and its foreground, on the
                // next pair, is opaque white.
                var __item15 = new global::Avalonia.Media.SolidColorBrush { Color = global::Avalonia.Media.Color.Parse("#FF2E3B84") };
                __parent1.Resources.Add("ListBoxItem_Selected_Background", __item15);
                var __item16 = new global::Avalonia.Media.SolidColorBrush { Color = global::Avalonia.Media.Color.Parse("#FFFFFFFF") };
                __parent1.Resources.Add("ListBoxItem_Selected_Foreground", __item16);
            }
            // Same guarded name scope attachment as in the font styles.
            if (restyleTarget != null)
            {
                global::Avalonia.Controls.NameScope.SetNameScope(restyleTarget, context.AvaloniaNameScope);
            }
            // Completing the scope closes population of the theme resources.
            context.AvaloniaNameScope.Complete();
        }
        
        /// <summary>
        /// Returns a fresh Style filled by PopulateDefaultTheme.
        /// </summary>
        public static global::Avalonia.Styling.Style CreateDefaultTheme(IServiceProvider? parentServiceProvider)
        {
            var obj = new global::Avalonia.Styling.Style();
            PopulateDefaultTheme(parentServiceProvider, obj);
            return obj;
        }
        
        /// <summary>
        /// Populates the object using the passed in root.
        /// </summary>
        /// <param name="p"></param>
        /// <param name="obj"></param>
        public static void PopulateDefaultFontSettings(IServiceProvider? p, global::Avalonia.Styling.Style obj)
        {
            // Tied to DefaultFontSettings.xaml and DefaultFontSettingsDocument.Singleton;
            // otherwise the context setup matches PopulateChineseFontStyle.
            var context = new XamlIlContext.Context<global::Avalonia.Styling.Style>(p,new object[]{DefaultFontSettingsDocument.Singleton}, "avares://DordaNix/Resources/DefaultFontSettings.xaml");
            context.RootObject = obj;
            context.IntermediateRoot = obj;
            var restyleTarget = ((object)obj as StyledElement);

            var __temp0 = obj;
            //DefaultFontSettings.xaml
            
            //Resources
            global::Avalonia.Styling.Style __parent1;
            var __temp1 = __parent1 = __temp0;
            if (__parent1 != null)
            {
                // Pushed with the same null guard as the PopParent call below, keeping the stack
                // balanced.
                context.PushParent(__parent1);
            }
            //Items
            global::Avalonia.Styling.Style __parent3 = __temp1;
            if (__parent3 != null)
            {
                // These four keys match the ones in PopulateChineseFontStyle, but here each maps
                // to a distinct weight, so FontWeight_ExtraBold resolves to ExtraBold when this
                // style supplies it.
                var __item4 = global::Avalonia.Media.FontWeight.Bold;
                __parent3.Resources.Add("FontWeight_Bold", __item4);
                var __item5 = global::Avalonia.Media.FontWeight.Medium;
                __parent3.Resources.Add("FontWeight_Medium", __item5);
                var __item6 = global::Avalonia.Media.FontWeight.Normal;
                __parent3.Resources.Add("FontWeight_Normal", __item6);
                var __item7 = global::Avalonia.Media.FontWeight.ExtraBold;
                __parent3.Resources.Add("FontWeight_ExtraBold", __item7);
                // The resm URI names embedded resources under DordaNix.Assets.Fonts in the
                // DordaNix assembly, and the part after # names the family to use, Noto Sans. The
                // context is passed to the converter so it can resolve this URI while parsing.
                var __item8 = (global::Avalonia.Media.FontFamily)new global::Avalonia.Markup.Xaml.Converters.FontFamilyTypeConverter().ConvertFrom(context, global::System.Globalization.CultureInfo.InvariantCulture, "resm:DordaNix.Assets.Fonts?assembly=DordaNix#Noto Sans");
                __parent3.Resources.Add("ApplicationFont", __item8);
            }
            // Pops only if the matching push happened above.
            if (__parent1 != null)
            {
                context.PopParent();
            }
            if (restyleTarget != null)
            {
                global::Avalonia.Controls.NameScope.SetNameScope(restyleTarget, context.AvaloniaNameScope);
            }
            // Completing the scope finishes this style, as at the end of the other Populate
            // methods.
            context.AvaloniaNameScope.Complete();
        }
        
        /// <summary>
        /// Returns a fresh Style filled by PopulateDefaultFontSettings; the method name adds
        /// "Style" where the Populate name does not, so the two are paired by the call here, not by
        /// name.
        /// </summary>
        public static global::Avalonia.Styling.Style CreateDefaultFontSettingsStyle(IServiceProvider? parentServiceProvider)
        {
            var obj = new global::Avalonia.Styling.Style();
            PopulateDefaultFontSettings(parentServiceProvider, obj);
            return obj;
        }
    }
}
