namespace Norvatec.Framework.Settings
{
    /// <summary>
    /// The program's settings (Config) under the names the competition stages read them by:
    /// Settings.Default and Settings.UserSettings are the one Config of the program.
    /// </summary>
    internal static class Settings
    {
        public static Config Default => Config.Instance;

        public static Config UserSettings => Config.Instance;
    }

    /// <summary>
    /// The experimental parts of the editor that a save asks for before it writes
    /// (Config.IsFeatureEnabled).
    /// </summary>
    internal enum Feature
    {
        Competitions,
    }
}
