/*
 * Keeps player shortlists that are stored either as .fmf packages, which are archives whose root
 * folder holds an .slf entry, or as plain files opened directly with Archive.Open. One shared
 * instance holds the current profile: LoadShortlists builds groups from that profile's gamers, and
 * GetFileOwnerDetails reads its owner details when a new package is made. Single files are read
 * into a NamedGroup keyed by their path, and player IDs are added to or removed from them before
 * the archive is handed to Notify with the same path. Registered paths go into AppPaths.Current,
 * which is saved before ShortlistsChanged is raised.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Norvatec.Framework.GameObjects;

internal partial class ShortlistManager
{
    public delegate void ShortlistChangedHandler();

    /// <summary>
    /// LoadShortlists returns an empty list while this is null, and GetFileOwnerDetails reads it
    /// without a null check.
    /// </summary>
    private IGameEntity _profile;

    private static ShortlistManager _instance;

    private ShortlistManager(IGameEntity profile)
    {
        _profile = profile;
    }

    public event ShortlistChangedHandler ShortlistsChanged;

    /// <summary>
    /// The profile argument is used only on the first call. Later calls return the existing
    /// instance unchanged, so SetSession is the way to switch profiles.
    /// </summary>
    internal static ShortlistManager GetInstance(IGameEntity profile)
    {
        if (_instance == null) _instance = new ShortlistManager(profile);

        return _instance;
    }

    internal List<PlayerGroup> LoadShortlists()
    {
        var shortlistModels = new List<PlayerGroup>();

        if (_profile == null) return shortlistModels;

        // Each entry of Gamers is cast to Gamer, and only gamers with at least one shortlist are
        // kept.
        var scoutsWithShortlist =
            _profile.Gamers.Where(x => ((Gamer)x).Shortlists.Any());

        if (scoutsWithShortlist.Any())
            foreach (Gamer gamer in scoutsWithShortlist)
                if (gamer.Shortlists.Count <= 100)
                    foreach (var shortlist in gamer.Shortlists)
                        if (shortlist.Players.Any())
                        {
                            var fileName = shortlist.Name;

                            // Shortlists whose name is null or empty are skipped.
                            if (string.IsNullOrEmpty(fileName)) continue;

                            var model = new GamerGroup
                            {
                                Gamer = gamer,
                                Label = fileName
                            };

                            model.Players = shortlist.Players;
                            // Labels are compared with the default ordinal string equality, so the
                            // first list seen with a given name wins. If two gamers each have a
                            // list called "Targets", only the first gamer's list is kept.
                            if (!shortlistModels.Any(x => x.Label.Equals(model.Label))) shortlistModels.Add(model);
                        }

        return shortlistModels;
    }

    internal void SetSession(IGameEntity a)
    {
        _profile = a;
    }

    /// <summary>
    /// Only NamedGroup instances are refreshed. The file at GroupName is reloaded with players, and
    /// if that load fails the group keeps its current players.
    /// </summary>
    internal void SyncPlayers(PlayerGroup a)
    {
        if (a is NamedGroup b)
        {
            var shortlistEntity = LoadShortlist(b.GroupName, true);
            if (shortlistEntity == null) return;

            a.Players = shortlistEntity.Players;
        }
    }

    internal PlayerGroup OpenShortlist(string path, string name, List<Player> players = null)
    {
        // A path ending in .fmf leads to Add, which creates a new package from the template and
        // registers it. Any other path goes to CreateShortlistFile.
        if (path.EndsWith(".fmf")) return Add(path, name, players);

        return CreateShortlistFile(path, name, players);
    }

    /// <summary>
    /// The b flag controls whether players are resolved from the stored indices. The d flag
    /// controls whether a failure shows a dialog as well as being logged. Any exception makes the
    /// method return null.
    /// </summary>
    internal PlayerGroup LoadShortlist(string path, bool b, bool d = true)
    {
        try
        {
            NamedGroup m = null;

            var archive = LoadFromDap(path);
            if (archive != null)
            {
                m = new NamedGroup
                {
                    GroupName = path,
                    Label = archive.Title
                };
                // When b is false, the group carries only its path and title, and Players is left
                // null.
                m.Players = b ? GetPlayers(archive.GetIndices()) : null;
            }

            return m;
        }
        catch (Exception e)
        {
            FrameworkLog.GeneralLogger.Error(e, $"Error loading shortlist {path}");
            if (d)
                ErrorDialogs.ShowError("The selected file is not a valid shortlist file");

            return null;
        }
    }

    internal void AddPlayersToEntry(PlayerGroup a, IEnumerable<Player> b)
    {
        if (a is NamedGroup d)
        {
            WritePlayersToFile(d.GroupName, b);
        }
        else
        {
            // Any group that is not a NamedGroup makes this method throw.
            throw new Exception("Unsupported operation");
        }
    }

    internal void WritePlayersToFile(string path, IEnumerable<Player> b)
    {
        // For a package, the first .slf entry is read, each player ID is added, and the archive is
        // rebuilt into a new stream. That stream replaces the entry and is disposed only after
        // ReplaceEntry and Notify have run.
        var isSlFile = path.EndsWith(".fmf");
        if (isSlFile)
        {
            var archive = DataArchive.FromFile(path);
            var file = archive.RootFolder.Files.FirstOrDefault(x => x.Extension.Equals(".slf"));
            Stream newStream;
            using (var stream = archive.ReadEntry(file))
            {
                var shortlistEntity = Archive.Open(stream);
                foreach (var player in b) shortlistEntity.AddIndex(player.ID);

                newStream = shortlistEntity.ToStream(null);
            }

            archive.ReplaceEntry(file, newStream, null);
            archive.Notify(path, null);
            newStream.Dispose();
        }
        else
        {
            // A plain file is loaded through LoadFromDap, changed in memory, and passed to Notify
            // with its original path.
            var shortlist = LoadFromDap(path);
            foreach (var player in b) shortlist.AddIndex(player.ID);

            shortlist.Notify(path, null);
        }
    }

    internal void AddPlayersToPackage(PlayerGroup a, IEnumerable<Player> b)
    {
        if (a is NamedGroup d)
        {
            WritePlayersToPackage(d.GroupName, b);
        }
        else
        {
            throw new Exception("Unsupported operation");
        }
    }

    /// <summary>
    /// This follows the same steps as WritePlayersToFile, except that each player ID is removed
    /// from the index instead of added.
    /// </summary>
    internal void WritePlayersToPackage(string path, IEnumerable<Player> b)
    {
        var isSlFile = path.EndsWith(".fmf");
        if (isSlFile)
        {
            var archive = DataArchive.FromFile(path);
            var file = archive.RootFolder.Files.FirstOrDefault(x => x.Extension.Equals(".slf"));
            Stream newStream;
            using (var stream = archive.ReadEntry(file))
            {
                var shortlistEntity = Archive.Open(stream);
                foreach (var player in b) shortlistEntity.RemoveIndex(player.ID);

                newStream = shortlistEntity.ToStream(null);
            }

            archive.ReplaceEntry(file, newStream, null);
            archive.Notify(path, null);
            newStream.Dispose();
        }
        else
        {
            var shortlist = LoadFromDap(path);
            foreach (var player in b) shortlist.RemoveIndex(player.ID);

            shortlist.Notify(path, null);
        }
    }

    internal void RegisterShortlist(string path)
    {
        if (AppPaths.Current.Shortlists == null)
            AppPaths.Current.Shortlists = new List<string>();

        // A path is stored only once, but LastShortlist is updated even when the path was already
        // listed.
        if (!AppPaths.Current.Shortlists.Contains(path))
            AppPaths.Current.Shortlists.Add(path);

        AppPaths.Current.LastShortlist = path;

        // Settings are saved before the event fires, so handlers see the updated list.
        AppPaths.Current.Save();
        ShortlistsChanged?.Invoke();
    }

    internal void ClearShortlists()
    {
        var l = AppPaths.Current.Shortlists;
        if (l != null)
        {
            AppPaths.Current.Shortlists.Clear();
        }

        // The list is set to null after being cleared, and RegisterShortlist creates a new list on
        // its next call.
        AppPaths.Current.Shortlists = null;
        AppPaths.Current.Save();
        ShortlistsChanged?.Invoke();
    }

    /// <summary>
    /// The returned group holds the given content directly rather than re-reading the file it just
    /// wrote.
    /// </summary>
    private NamedGroup Add(string filePath, string name, List<Player> content = null)
    {
        CreateShortlist(filePath, name, content);
        RegisterShortlist(filePath);
        var tempShortlist = new NamedGroup
        {
            Label = name,
            Players = content
        };
        tempShortlist.GroupName = filePath;
        return tempShortlist;
    }

    private Archive LoadFromDap(string path)
    {
        var isSlFile = path.EndsWith(".fmf");
        Archive shortlistEntity;
        if (isSlFile)
        {
            var archive = DataArchive.FromFile(path);
            // Only the first entry with the .slf extension in the root folder is read. Nested
            // folders are not searched.
            var file = archive.RootFolder.Files.FirstOrDefault(x => x.Extension.Equals(".slf"));
            using (var stream = archive.ReadEntry(file))
            {
                shortlistEntity = Archive.Open(stream);
            }
        }
        else
        {
            shortlistEntity = Archive.Open(path);
        }

        return shortlistEntity;
    }

    private Stream GetTemplateStream()
    {
        // The executing assembly is searched first and the entry assembly second. The result is
        // null if neither holds the template.
        var fileName = "Template.fmf";
        var stream = GetTemplateStreamForAssembly(Assembly.GetExecutingAssembly(), fileName);
        if (stream == null)
            stream = GetTemplateStreamForAssembly(Assembly.GetEntryAssembly(), fileName);

        return stream;
    }

    private DataArchive CreateShortlist(string filePath, string shortlistName, List<Player> players)
    {
        var templateZipStream = GetTemplateStream();

        if (templateZipStream == null)
            throw new FileNotFoundException("FMRTE could not find the template file");

        var templateFile = DataArchive.FromStream(templateZipStream);
        // The template's Template.slf entry is replaced by a shortlist built from the players, and
        // the shortlist name is passed with it.
        var slfEntryTemplate = templateFile.RootFolder.GetFile("Template.slf");

        var strm = CreateEntityFromDatabase(string.Empty, shortlistName, players).ToStream(null);

        templateFile.ReplaceEntry(slfEntryTemplate, strm, shortlistName);

        var authorDetails = GetFileOwnerDetails();

        // The details.aom entry is rewritten with the shortlist name, an empty description, the
        // owner's Steam ID in Length and the owner's name in Handler.
        var entry = templateFile.RootFolder.GetFile("details.aom");
        var infoAom = new ShortlistFile
        {
            Description = string.Empty,
            Name = shortlistName,
            Length = (long)authorDetails.Item1,
            Handler = authorDetails.Item2
        };

        var infoAomStream = infoAom.ToStream();

        templateFile.ReplaceEntry(entry, infoAomStream, null);
        templateFile.Notify(filePath, null);

        return templateFile;
    }

    /// <summary>
    /// The current gamer is used first, with their Name. Next comes the first staff member if that
    /// member is a Gamer, with DisplayedName. Otherwise the result is (0, empty string).
    /// </summary>
    private (ulong, string) GetFileOwnerDetails()
    {
        if (_profile.CurrentGamer != null) return (_profile.CurrentGamer.SteamId, _profile.CurrentGamer.Name);

        var manager = _profile.StaffMembers.FirstOrDefault() as Gamer;
        if (manager != null) return (manager.SteamId, manager.DisplayedName);

        return (0, string.Empty);
    }
}
