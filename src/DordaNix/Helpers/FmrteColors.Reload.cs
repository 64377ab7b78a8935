// The attribute text boxes name these colours NorvatecColors.
global using NorvatecColors = DordaNix.Helpers.FmrteColors;

using Avalonia.Controls;
using Avalonia.Media;

namespace DordaNix.Helpers
{
    internal static partial class FmrteColors
    {
        public static SolidColorBrush RoleDutyKeyBackgroundColor;
        public static SolidColorBrush RoleDutyKeyBorderColor;
        public static SolidColorBrush RoleDutyNormalBackgroundColor;
        public static SolidColorBrush RoleDutyNormalBorderColor;

        static FmrteColors()
        {
            Colors();
        }

        /// <summary>
        /// Reads every brush from the resources of the host by the brush's own name.
        /// </summary>
        public static void Reload(IResourceHost host)
        {
            ProfileColors_low_attribute = GetResource(host, nameof(ProfileColors_low_attribute));
            ProfileColors_normal_attribute = GetResource(host, nameof(ProfileColors_normal_attribute));
            ProfileColors_good_attribute = GetResource(host, nameof(ProfileColors_good_attribute));
            ProfileColors_excellent_attribute = GetResource(host, nameof(ProfileColors_excellent_attribute));
            ProfileColors_special_attribute = GetResource(host, nameof(ProfileColors_special_attribute));
            DefaultPanelContent_Background = GetResource(host, nameof(DefaultPanelContent_Background));
            DefaultPanelContent_Selected_Background = GetResource(host, nameof(DefaultPanelContent_Selected_Background));
            Colors_Scout_LowRating = GetResource(host, nameof(Colors_Scout_LowRating));
            Colors_Scout_VeryLowRating = GetResource(host, nameof(Colors_Scout_VeryLowRating));
            Colors_Scout_NormalRating = GetResource(host, nameof(Colors_Scout_NormalRating));
            Colors_Scout_GoodRating = GetResource(host, nameof(Colors_Scout_GoodRating));
            Colors_Scout_VeryGoodRating = GetResource(host, nameof(Colors_Scout_VeryGoodRating));
            Colors_Scout_ExcellentRating = GetResource(host, nameof(Colors_Scout_ExcellentRating));
            RoleDutyKeyBackgroundColor = GetResource(host, nameof(RoleDutyKeyBackgroundColor));
            RoleDutyKeyBorderColor = GetResource(host, nameof(RoleDutyKeyBorderColor));
            RoleDutyNormalBackgroundColor = GetResource(host, nameof(RoleDutyNormalBackgroundColor));
            RoleDutyNormalBorderColor = GetResource(host, nameof(RoleDutyNormalBorderColor));
        }
    }
}
