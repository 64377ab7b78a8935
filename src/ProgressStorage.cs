using Norvatec.Framework.Freezer;
using Norvatec.Framework.GameObjects;
using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;
using System.Xml;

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
  /// <summary>
  /// The file of one history point: "&lt;depth&gt;-&lt;playerId&gt;-&lt;yyyyMMdd&gt;.fph" in the
  /// game's folder under Players Progress, so that ReadPlayerProgressIds lists a player's points
  /// in date order.
  /// </summary>
  internal static string GetSnapshotPath(int id, DateTime date, IGameEntity entity)
  {
        string depth = entity.Depth.ToString();
        return Path.Combine(AppPaths.SettingsFolder, "Players Progress", depth, depth + "-" + id + "-" + date.ToString("yyyyMMdd") + ".fph");
  }

  public static bool SnapshotExists(int id, DateTime date, IGameEntity entity)
  {
        return File.Exists(GetSnapshotPath(id, date, entity));
  }

  /// <summary>
  /// Writes the player's values, in the player file form, as his history point at the game's
  /// date; a point of the same date is replaced. False, with the error logged, when writing fails.
  /// </summary>
  public static bool CreatePlayerSnapshot(Player player)
  {
        try
        {
            string path = GetSnapshotPath(player.ID, player.Context.CurrentDate, player.Context);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            if (player.ExportPlayerXml(path, out Exception exception))
                return true;
            FrameworkLog.GeneralLogger.Error(exception, "Error creating history point");
        }
        catch (Exception ex)
        {
            FrameworkLog.GeneralLogger.Error(ex, "Error creating history point");
        }

        return false;
  }

  /// <summary>
  /// The names the context menu and the team's players list use for CreatePlayerSnapshot.
  /// </summary>
  public static bool AddHistoryPoint(Player player) => CreatePlayerSnapshot(player);

  public static bool CreateHistoryPointsFromPlayer(Player player) => CreatePlayerSnapshot(player);

  /// <summary>
  /// The player's history points by their date: each the values its file holds, by the name of
  /// the element that holds them ("CurrentAbility" -> "150"). Empty when he has none; a point that
  /// cannot be read is left out.
  /// </summary>
  public static Dictionary<DateTime, Dictionary<string, object>> GetOriginalPlayersFromPreset(Player player)
  {
        var history = new Dictionary<DateTime, Dictionary<string, object>>();
        foreach (int dateNumber in ReadPlayerProgressIds(player) ?? new List<int>())
        {
            if (!DateTime.TryParseExact(dateNumber.ToString(), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime date))
                continue;
            try
            {
                var document = new XmlDocument();
                document.Load(GetSnapshotPath(player.ID, date, player.Context));
                var values = new Dictionary<string, object>();
                foreach (XmlElement element in document.GetElementsByTagName("*"))
                {
                    if (element.HasAttribute("Value") && !values.ContainsKey(element.Name))
                        values[element.Name] = element.GetAttribute("Value");
                }

                history[date] = values;
            }
            catch (Exception ex)
            {
                FrameworkLog.GeneralLogger.Error(ex, "Error reading history point");
            }
        }

        return history;
  }
}
