using System.Collections.Generic;
using System.Linq;

internal partial class ShortlistManager
{
    /// <summary>
    /// The shortlist files the settings remember, in the order they were added; a file that no
    /// longer reads as a shortlist is left out.
    /// </summary>
    internal List<PlayerGroup> GetShortlists()
    {
        return (AppPaths.Current.Shortlists ?? new List<string>())
            .Select(path => LoadShortlist(path, false, false))
            .Where(shortlist => shortlist != null)
            .ToList();
    }

    internal List<PlayerGroup> GetPreviouslyLoadedShortlists() => GetShortlists();
}
