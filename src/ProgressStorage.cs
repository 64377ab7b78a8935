using Norvatec.Framework.Freezer;
using Norvatec.Framework.GameObjects;
using System;
using System.Collections.Generic;
using System.IO;

internal static class ProgressStorage
{
  /// <summary>
  /// Creates Players Progress, then the depth folder, then the id folder, one level at a time, and
  /// returns the deepest path. On any failure the message is shown to the user and an empty string
  /// is returned, so callers must check for it.
  /// </summary>
  public static string GetProgressFolder(int id, IGameEntity entity) {
        try
        {
            int depth = entity.Depth;
            if (!Directory.Exists(Path.Combine(AppPaths.SettingsFolder, "Players Progress")))
                Directory.CreateDirectory(Path.Combine(AppPaths.SettingsFolder, "Players Progress"));
            if (!Directory.Exists(Path.Combine(AppPaths.SettingsFolder, "Players Progress", depth.ToString() ?? "")))
                Directory.CreateDirectory(Path.Combine(AppPaths.SettingsFolder, "Players Progress", depth.ToString() ?? ""));
            if (!Directory.Exists(Path.Combine(AppPaths.SettingsFolder, "Players Progress", depth.ToString() ?? "", id.ToString() ?? "")))
                Directory.CreateDirectory(Path.Combine(AppPaths.SettingsFolder, "Players Progress", depth.ToString() ?? "", id.ToString() ?? ""));

            return Path.Combine(AppPaths.SettingsFolder, "Players Progress", depth.ToString() ?? "", id.ToString() ?? "");
        }
        catch (Exception ex)
        {
            ErrorDialogs.ShowMessage(ex.Message);
            return "";
        }
  }

  /// <summary>
  /// Reads numbers from files named "&lt;depth&gt;-&lt;playerId&gt;-&lt;n&gt;.fph" in the depth
  /// folder and returns them sorted ascending. Returns null when that folder is missing or reading
  /// fails.
  /// </summary>
  public static List<int> ReadPlayerProgressIds(Player player)
  {
        List<int> idList;
        try
        {
            int depth = player.Context.Depth;
            string path = Path.Combine(AppPaths.SettingsFolder, "Players Progress", depth.ToString() ?? "");
            if (!Directory.Exists(path))
                return (List<int>) null;

            string[] files = Directory.GetFiles(path);
            List<int> intList = new List<int>();
            for (int index = 0; index < files.Length; ++index)
            {
                string str = files[index].Replace(path, "").TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
                // For example, with depth 5 and player 12, "5-12-7.fph" gives 7. "5-123-7.fph"
                // also passes the prefix test, but "5-123-7" does not parse, so it is skipped.
                if (str.StartsWith(depth.ToString() + "-" + player.ID.ToString()) && int.TryParse(str.Replace(depth.ToString() + "-" + player.ID.ToString() + "-", "").Replace(".fph", ""), out int result))
                    intList.Add(result);
            }

            intList.Sort();
            idList = intList;
        }
        catch (Exception ex)
        {
            ErrorDialogs.ShowMessage(ex.Message);
            idList = (List<int>) null;
        }

        return idList;
  }
}
