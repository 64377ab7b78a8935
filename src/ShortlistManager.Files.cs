using System.IO;
using System.Reflection;
using Norvatec.Framework.GameObjects;

/// <summary>
/// The shortlist files: a plain shortlist (.slf) written from the players, and the players a
/// shortlist names, looked up in the loaded game.
/// </summary>
internal partial class ShortlistManager
{
    /// <summary>
    /// Writes a shortlist of the players under the name to the path, adds it to the recent
    /// shortlists and returns it.
    /// </summary>
    private NamedGroup CreateShortlistFile(string filePath, string name, List<Player> players = null)
    {
        CreateEntityFromDatabase(string.Empty, name, players).Notify(filePath, null);
        RegisterShortlist(filePath);
        return new NamedGroup
        {
            GroupName = filePath,
            Label = name,
            Players = players
        };
    }

    /// <summary>
    /// A new shortlist titled with the name, holding the players' ids in their order.
    /// </summary>
    private static Archive CreateEntityFromDatabase(string filePath, string name, IEnumerable<Player> players)
    {
        var shortlist = Archive.Create(filePath, ScanMode.Standard);
        shortlist.Title = name ?? string.Empty;
        foreach (var player in players ?? Enumerable.Empty<Player>())
        {
            shortlist.AddIndex(player.ID);
        }

        return shortlist;
    }

    /// <summary>
    /// The loaded game's players with the ids, in the ids' order; ids of players the game does
    /// not hold are left out.
    /// </summary>
    private List<Player> GetPlayers(IEnumerable<int> ids)
    {
        var players = _profile?.Players;
        if (players == null)
        {
            return new List<Player>();
        }

        var byId = players.GroupBy(player => player.ID).ToDictionary(group => group.Key, group => group.First());
        return ids.Where(byId.ContainsKey).Select(id => byId[id]).ToList();
    }

    /// <summary>
    /// The resource of the assembly whose name ends with the file name; null when it has none.
    /// </summary>
    private static Stream GetTemplateStreamForAssembly(Assembly assembly, string fileName)
    {
        var resourceName = assembly?.GetManifestResourceNames().FirstOrDefault(name => name.EndsWith(fileName));
        return resourceName == null ? null : assembly.GetManifestResourceStream(resourceName);
    }
}
