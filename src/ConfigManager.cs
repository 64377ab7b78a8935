/// <summary>
/// The settings under the name the what's-new screen reads them by (ConfigManager.Config).
/// </summary>
internal static class ConfigManager
{
    internal static Norvatec.Framework.Settings.Config Config => Norvatec.Framework.Settings.Config.Instance;
}
