using System.Linq;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.Menus;

internal static partial class ContextMenuFactory
{
    /// <summary>
    /// Asks where to save a new shortlist file, writes the selected players into it and remembers
    /// it.
    /// </summary>
    private static void AddToNewShortlist(ContextMenuCommandParameter parameter)
    {
        var players = parameter.Items.Cast<Player>().ToList();
        CacheHolder.Cache.ShowSaveFileDialog(string.Empty, "Shortlist", "slf", "slf", path =>
        {
            var shortlistManager = ShortlistManager.GetInstance(GameSession.GetGame(true));
            var name = System.IO.Path.GetFileNameWithoutExtension(path);
            if (shortlistManager.OpenShortlist(path, name, players) != null)
                shortlistManager.RegisterShortlist(path);
        });
    }

    /// <summary>
    /// Asks for existing shortlist files, adds the selected players to each and remembers them.
    /// </summary>
    private static void AddToExistingShortlist(ContextMenuCommandParameter parameter)
    {
        var players = parameter.Items.Cast<Player>().ToList();
        CacheHolder.Cache.ShowOpenFileDialog(string.Empty, string.Empty, "slf;fmf", paths =>
        {
            var shortlistManager = ShortlistManager.GetInstance(GameSession.GetGame(true));
            foreach (var path in paths)
            {
                var shortlist = shortlistManager.LoadShortlist(path, false);
                if (shortlist == null)
                    continue;

                shortlistManager.AddPlayersToEntry(shortlist, players);
                shortlistManager.RegisterShortlist(path);
            }
        });
    }
}
