/*
 * Exposes theme brushes as static fields that code can read outside of XAML. Colors passes
 * Application.Current to Reload. GetResource makes a single TryFindResource call and yields null
 * when the host is null, the key is missing, or the resource is not a SolidColorBrush.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Media;

namespace DordaNix.Helpers
{
    internal static partial class FmrteColors
    {
        /// <summary>
        /// As static reference fields, these start as null and are shared across the whole app, so
        /// any reader must handle null until the fields are assigned.
        /// </summary>
        public static SolidColorBrush ProfileColors_low_attribute;
        public static SolidColorBrush ProfileColors_normal_attribute;
        public static SolidColorBrush ProfileColors_good_attribute;
        public static SolidColorBrush ProfileColors_excellent_attribute;
        public static SolidColorBrush ProfileColors_special_attribute;
        public static SolidColorBrush DefaultPanelContent_Background;
        public static SolidColorBrush DefaultPanelContent_Selected_Background;
        public static SolidColorBrush Colors_Scout_LowRating;
        public static SolidColorBrush Colors_Scout_VeryLowRating;
        public static SolidColorBrush Colors_Scout_NormalRating;
        public static SolidColorBrush Colors_Scout_GoodRating;
        public static SolidColorBrush Colors_Scout_VeryGoodRating;
        public static SolidColorBrush Colors_Scout_ExcellentRating;

        private static void Colors()
        {
            Reload(Application.Current);
        }

        /// <summary>
        ///     Gets a resource from the visual tree first, then try to get the resource from the App Resources.
        /// </summary>
        /// <param name="resourceNode">NodeName</param>
        /// <param name="key">Resource key</param>
        /// <returns>Resource object</returns>
        private static SolidColorBrush GetResource(IResourceHost? resourceNode, string key)
        {
            if (resourceNode != null && resourceNode.TryFindResource(key, out var resource))
            {
                // The as cast turns a resource of any other type, such as a plain Color, into null
                // instead of throwing.
                return resource as SolidColorBrush;
            }
            return null;
        }
    }
}
