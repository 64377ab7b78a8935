using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;
using Norvatec.Framework.Scouting;

internal partial class FormationCatalog
{
    /// <summary>
    /// Reads each "&lt;TaticName&gt;.xml" of the Tactics folder that SaveFormations writes; with
    /// none readable there, the built-in formations are built and written.
    /// </summary>
    private void LoadFormations()
    {
        var folder = Path.Combine(AppPaths.SettingsFolder, "Tactics");
        Directory.CreateDirectory(folder);
        var serializer = new XmlSerializer(typeof(Formation));
        foreach (var file in Directory.GetFiles(folder, "*.xml"))
        {
            try
            {
                using (var reader = File.OpenText(file))
                {
                    Formations.Add((Formation)serializer.Deserialize(reader));
                }
            }
            catch (Exception ex)
            {
                FrameworkLog.Logger.Warning(ex, "Formation file could not be read: " + file);
            }
        }

        if (Formations.Count == 0)
        {
            BuildFormations();
        }
    }

    /// <summary>
    /// Rates every player at every position, keyed by the player's address.
    /// </summary>
    private void initTeamPosRatings(List<Player> players)
    {
        RatingsByAddress = new Dictionary<Address, List<PlayerPositionalRating>>();
        foreach (var player in players)
        {
            RatingsByAddress[player.Address] = Enum.GetValues<EnumPlayerPositions>().Select(player.GetPositionalRating).ToList();
        }
    }
}
