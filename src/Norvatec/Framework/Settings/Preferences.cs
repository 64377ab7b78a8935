using Norvatec.Mvvm.ViewModels.Settings;

namespace Norvatec.Framework.Settings
{
    /// <summary>
    /// The user's display choices as the converters read them, from the loaded configuration.
    /// </summary>
    public static class Preferences
    {
        /// <summary>The period wages are shown per.</summary>
        public static EnumWages Wages => AppPaths.Current.Wages;

        /// <summary>The light or dark theme; themed assets carry its name as a prefix.</summary>
        public static ThemeType Theme => AppPaths.Current.UseDarkTheme ? ThemeType.Dark : ThemeType.Light;
    }
}
