/*
 * Resolves the folders and files the application reads and writes, and holds the shared settings
 * object in Current. The choice between the install folder and a per-user roaming folder depends
 * on the operating system. SettingsFolder decides where the error log and config file go: beside
 * the executable on Windows, and in the user data folder elsewhere. Folder lookups that can throw
 * log the exception and return an empty string.
 */
using Norvatec.Framework.Logging;
using Norvatec.Framework.Settings;
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

internal class AppPaths
{
    internal static string MyDocumentsFolder {
        get {
            // The Create option makes the folder if it does not exist. On failure the empty string
            // means FootballManagerFolder combines into a relative path instead.
            try {
                return Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments, Environment.SpecialFolderOption.Create);
            } catch (Exception e) {
                FrameworkLog.GeneralLogger.Error(e);
                return string.Empty;
            }  
        }
    }
    internal static string FootballManagerFolder {
        get {
            try {
                return Path.Combine(MyDocumentsFolder, "Sports Interactive", "Football Manager 2020");
            } catch (Exception e) {
                FrameworkLog.GeneralLogger.Error(e);
                return string.Empty;
            }
        }
    }
    internal static string SettingsFolder { get { return (RuntimeInformation.IsOSPlatform(OSPlatform.Windows) ? InstallFolder : UserDataFolder); } }
    internal static string ErrorLogPath { get { return Path.Combine(SettingsFolder, "error.log"); } }
    internal static string ConfigFilePath { get { return Path.Combine(SettingsFolder, "config.xml"); } }
    internal static string UserDataFolder
    {
        get
        {
            string roamingFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.Create);
            string folderName = (RuntimeInformation.IsOSPlatform(OSPlatform.Windows)) ? "FMRTE20" : "iFMRTE20";
            string appData = Path.Combine(roamingFolder, folderName);

            // Checked on every read, so callers always receive a folder that exists at the time of
            // the call.
            if (!Directory.Exists(appData))
            {
                Directory.CreateDirectory(appData);
            }

            return appData;
        }
    }

    /// <summary>
    /// Path.Combine with a single argument returns it unchanged. On other platforms, a base
    /// directory ending in "MonoBundle/" becomes one ending in "Resources", with no trailing
    /// separator.
    /// </summary>
    internal static string InstallFolder 
        => RuntimeInformation.IsOSPlatform(OSPlatform.Windows) 
            ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory) 
            : AppDomain.CurrentDomain.BaseDirectory.Replace("MonoBundle/", "Resources").Replace("MonoBundle", "Resources");

    internal static string AssetsFolder { get { return Path.Combine(InstallFolder, "Assets"); } }
    internal static string LanguagesFolder { get { return Path.Combine(InstallFolder, "Languages"); } }
    internal static string AssemblyVersion  { get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); } }

    /// <summary>
    /// Config.Load assigns a newly deserialized instance here, so references taken before loading
    /// go stale.
    /// </summary>
    public static Config Current = new Config();
}
