/*
 * Builds the player marker images as Avalonia Image controls, one nested template class per
 * marker. Each class's static Build ignores its service provider and calls a shared helper with a
 * colour name. The helper gets the asset loader from the Avalonia locator, opens the matching PNG
 * resource, decodes it into a bitmap and wraps it in a new Image. Markers of the same colour share
 * the same asset, but every Build call decodes the file again and returns a separate control.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Media.Imaging;
using Avalonia.Platform;

namespace CompiledAvaloniaXaml
{
    internal partial class XamlNamespaceProviders
    {
        /// <summary>
        /// Builds one marker image from Assets/Pitch/Players/&lt;color&gt;.png in the DordaNix
        /// assembly. The colour string is used verbatim as the file name, so it must match the
        /// asset's spelling and case; "weakYellow", for example, loads weakYellow.png. There is no
        /// fallback image.
        /// </summary>
        private static object BuildPlayerImage(string color)
        {
            // The loader is resolved on every call, so the locator must already have an
            // IAssetLoader registered by the time any template is built; otherwise this yields
            // null and the Open call below fails.
            IAssetLoader assets = AvaloniaLocator.Current.GetService<IAssetLoader>();
            Image image = new Image();
            // Setting Source between BeginInit and EndInit applies it as part of the control's
            // initialisation rather than as a later property change.
            image.BeginInit();
            // The avares URI names an embedded resource rather than a disk path. If no resource
            // matches the colour, Open throws and no Image is returned.
            using (var stream = assets.Open(new Uri("avares://DordaNix/Assets/Pitch/Players/" + color + ".png")))
            {
                // Bitmap reads the stream while it is constructed, so the stream can be disposed
                // when the using block ends.
                image.Source = new Bitmap(stream);
            }
            image.EndInit();
            // The result is typed as object to match the Build signatures that return it.
            return image;
        }

        /// <summary>
        /// This is the first of five gray builders; they differ only in class name and each returns
        /// its own Image.
        /// </summary>
        private class GrayPlayerTemplate1
        {
            public static object Build(IServiceProvider serviceProvider) => BuildPlayerImage("gray");
        }

        private class GrayPlayerTemplate2
        {
            public static object Build(IServiceProvider serviceProvider) => BuildPlayerImage("gray");
        }

        private class GrayPlayerTemplate3
        {
            public static object Build(IServiceProvider serviceProvider) => BuildPlayerImage("gray");
        }

        private class GrayPlayerTemplate4
        {
            public static object Build(IServiceProvider serviceProvider) => BuildPlayerImage("gray");
        }

        private class GrayPlayerTemplate5
        {
            public static object Build(IServiceProvider serviceProvider) => BuildPlayerImage("gray");
        }

        /// <summary>
        /// Same pattern for the weak-yellow markers, four builders each loading weakYellow.png.
        /// </summary>
        private class WeakYellowPlayerTemplate1
        {
            public static object Build(IServiceProvider serviceProvider) => BuildPlayerImage("weakYellow");
        }

        private class WeakYellowPlayerTemplate2
        {
            public static object Build(IServiceProvider serviceProvider) => BuildPlayerImage("weakYellow");
        }

        private class WeakYellowPlayerTemplate3
        {
            public static object Build(IServiceProvider serviceProvider) => BuildPlayerImage("weakYellow");
        }

        private class WeakYellowPlayerTemplate4
        {
            public static object Build(IServiceProvider serviceProvider) => BuildPlayerImage("weakYellow");
        }

        /// <summary>
        /// Yellow has a single builder, as does green at the end, while the other colours have
        /// numbered series.
        /// </summary>
        private class YellowPlayerTemplate
        {
            public static object Build(IServiceProvider serviceProvider) => BuildPlayerImage("yellow");
        }

        private class OrangePlayerTemplate1
        {
            public static object Build(IServiceProvider serviceProvider) => BuildPlayerImage("orange");
        }

        private class OrangePlayerTemplate2
        {
            public static object Build(IServiceProvider serviceProvider) => BuildPlayerImage("orange");
        }

        private class OrangePlayerTemplate3
        {
            public static object Build(IServiceProvider serviceProvider) => BuildPlayerImage("orange");
        }

        private class OrangePlayerTemplate4
        {
            public static object Build(IServiceProvider serviceProvider) => BuildPlayerImage("orange");
        }

        /// <summary>
        /// Six weak-green builders follow, each loading weakGreen.png into its own new Image.
        /// </summary>
        private class WeakGreenPlayerTemplate1
        {
            public static object Build(IServiceProvider serviceProvider) => BuildPlayerImage("weakGreen");
        }

        private class WeakGreenPlayerTemplate2
        {
            public static object Build(IServiceProvider serviceProvider) => BuildPlayerImage("weakGreen");
        }

        private class WeakGreenPlayerTemplate3
        {
            public static object Build(IServiceProvider serviceProvider) => BuildPlayerImage("weakGreen");
        }

        private class WeakGreenPlayerTemplate4
        {
            public static object Build(IServiceProvider serviceProvider) => BuildPlayerImage("weakGreen");
        }

        private class WeakGreenPlayerTemplate5
        {
            public static object Build(IServiceProvider serviceProvider) => BuildPlayerImage("weakGreen");
        }

        private class WeakGreenPlayerTemplate6
        {
            public static object Build(IServiceProvider serviceProvider) => BuildPlayerImage("weakGreen");
        }

        private class GreenPlayerTemplate
        {
            public static object Build(IServiceProvider serviceProvider) => BuildPlayerImage("green");
        }
    }
}
