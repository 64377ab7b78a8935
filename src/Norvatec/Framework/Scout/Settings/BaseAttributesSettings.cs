/*
 * Loads and saves one JSON settings object per derived type, shared through GetInstance, which
 * creates and loads it once under a lock. Load reads the user's Ratings file and keeps it if the
 * derived SettingsAreValid accepts it. Otherwise it reads the same file name under the program
 * folder, falls back to ResetToDefaults if that is also rejected, and writes the result to the
 * user's path.
 */
using Newtonsoft.Json;
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
namespace Norvatec.Framework.Scout.Settings;
internal abstract class BaseAttributesSettings<TType> where TType : BaseAttributesSettings<TType>, new()
{
  /// <summary>
  /// Static fields belong to each closed generic type, so every derived settings class has its own
  /// instance and lock.
  /// </summary>
  private static TType instance = default(TType);
  private static object lockObject = new object();
  protected static Norvatec.Framework.Logging.IFmrteLogger Logger => FrameworkLog.Logger;
  public string SettingsVersion { get; set; }
  public static TType GetInstance()
  {
    if ((object)instance == null)
    {
      lock (lockObject)
      {
        if ((object)instance == null)
        {
          // Load runs before the assignment, so instance stays null until loading has finished.
          TType val = new TType();
          val.Load();
          instance = val;
        }
      }
    }
    return instance;
  }
  public abstract void ResetToDefaults();
  public virtual void Load()
  {
    LoadFromFile(GetSettingsFilePath());
    if (SettingsAreValid())
    {
      return;
    }

    LoadFromFile(GetSettingsFilePathFromInstalationFolder());
    if (!SettingsAreValid())
    {
      ResetToDefaults();
    }

    Save();
  }

  public virtual void Save()
  {
    string text;
    try
    {
      // The version is stamped before serializing so the written JSON carries it; any failure here
      // is only logged.
      SettingsVersion = CommonHelper.GetLastBuildDate();
      text = ((object)this).SerializeToJson(Formatting.None);
      // The user's Ratings folder is made on the first save, as the scout's settings make it.
      Directory.CreateDirectory(Path.GetDirectoryName(GetSettingsFilePath()));
      File.WriteAllText(GetSettingsFilePath(), text);
    }
    catch (Exception ex)
    {
      Logger.Error(ex);
    }
  }

  protected virtual void LoadFromFile([NotNull] string filePath)
  {
    if (File.Exists(filePath))
    {
      var content = File.ReadAllText(filePath);
      content.DeserializeFrom(this);
    }
  }

  protected virtual string GetSettingsFilePath()
  {
    return Path.Combine(MemberFolderPaths.CommandsConfigFolderPath, "Ratings", GetFileName());
  }
  protected virtual string GetSettingsFilePathFromInstalationFolder()
  {
    return Path.Combine(MemberFolderPaths.ProgramFolderPath, "Ratings", GetFileName());
  }

  [return: NotNull]
  protected abstract string GetFileName();

  protected abstract bool SettingsAreValid();
}
