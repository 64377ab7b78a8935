using Norvatec.Framework.Freezer;
using Norvatec.Framework.GameObjects;
using System;
using System.Collections.Generic;
using System.IO;

internal static class ProgressIdReader
{
  /// <summary>
  /// Parses the same way as ProgressStorage.ReadPlayerProgressIds, with no folder check and no
  /// catch. A missing depth folder makes Directory.GetFiles throw instead of returning null.
  /// </summary>
  public static List<int> ReadSavedPlayerIds(Player player)
  {
        int depth = player.Context.Depth;
        string path = Path.Combine(AppPaths.SettingsFolder, "Players Progress", depth.ToString() ?? "");
        string[] files = Directory.GetFiles(path);
        List<int> intList = new List<int>();
        for (int index = 0; index < files.Length; ++index)
        {
            string str = files[index].Replace(path, "").TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            if (str.StartsWith(depth.ToString() + "-" + player.ID.ToString()) && int.TryParse(str.Replace(depth.ToString() + "-" + player.ID.ToString() + "-", "").Replace(".fph", ""), out int result))
                intList.Add(result);
        }

        intList.Sort();
        return intList;
  }
  /// <summary>
  /// Sets the player's values from a player file that is not named .pxml (a history point, or a
  /// file saved under another name): such files hold the same player file form. Errors are
  /// logged, and the values read before one stay set.
  /// </summary>
  public static bool ImportPlayerFromFmp(Player player, string filePath)
  {
        if (PlayerFileIO.ImportPlayerXml(player, filePath, out Exception exception))
            return true;
        FrameworkLog.GeneralLogger.Error(exception, "Error importing player");
        return false;
  }
}
