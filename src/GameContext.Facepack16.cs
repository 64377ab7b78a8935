using System.Collections.Generic;
using Norvatec.Framework.GameObjects;

/// <summary>The members the facepack installer asks the game context for.</summary>
internal partial class GameContext
{
    /// <summary>The managers that people play (the game's human staff).</summary>
    public List<Staff> HumanManagers => Humans;

    /// <summary>
    /// The game's major version number, the leading number of the version the game reports
    /// ("19.3.5" gives 19); 0 when there is none.
    /// </summary>
    public int GameVersion
    {
        get
        {
            var version = Context?.GameVersion ?? string.Empty;
            int length = 0;
            while (length < version.Length && char.IsDigit(version[length])) length++;
            return length > 0 && int.TryParse(version.Substring(0, length), out var number) ? number : 0;
        }
    }

    /// <summary>
    /// The folder of the loaded game's files: the folder of its executable; null when the game
    /// was not opened from a file.
    /// </summary>
    public string GetGameFilesFolder()
    {
        var path = Status?.Target?.FilePath;
        return string.IsNullOrEmpty(path) ? null : System.IO.Path.GetDirectoryName(path);
    }
}
