namespace Norvatec.Framework.Settings
{
    /// <summary>
    /// The settings the preset manager keeps: the shared settings (AppPaths.Current, saved to the
    /// settings file), and the user's data folder, under which the preset files lie.
    /// </summary>
    internal static class DlcSettings
    {
        internal static Config instance => AppPaths.Current;

        internal static string DataFolder => AppPaths.UserDataFolder;
    }
}
