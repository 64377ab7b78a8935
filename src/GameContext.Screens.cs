using System.Collections.Generic;
using System.Linq;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;

internal partial class GameContext
{
    /// <summary>The game's current date, under the name the team lists use.</summary>
    public DateTime CurrentInGameDate => InGameDate;
}

internal partial class GameContext
{
    public List<Agreement> Agreements => mga;
    public List<Continent> Continents => mft;
    public List<Region> Regions => mgf;
}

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

internal partial class GameContext
{
    /// <summary>The game's current date, under the name the relation kind editor uses.</summary>
    public DateTime Now => CurrentDate;
}

internal partial class GameContext
{
    /// <summary>
    /// The player or staff member whose person record lies at the address; players are looked at
    /// first. Null when none does.
    /// </summary>
    public Person GetPerson(Address personAddress) =>
        Players.Cast<Person>().Concat(Staff).FirstOrDefault(person => person.PersonMemoryAddress == personAddress);

    /// <summary>The national team container of each nation, in the order of Nations.</summary>
    public List<NationalTeamContainer> NationalTeamContainers => Nations.Select(nation => nation.NationalTeamContainer).ToList();
}

internal partial class GameContext
{
    /// <summary>
    /// The game the program has loaded, as the official screens reach it; null while none is.
    /// </summary>
    internal static GameContext Current => GameSession.GetGame(false) as GameContext;

    /// <summary>
    /// The game's nations, under the name the official screens use.
    /// </summary>
    public List<Nation> Countries => Nations;

    /// <summary>
    /// The scale the attributes are shown on, from the settings (5 for 1-20, 1 for 1-100).
    /// </summary>
    public int AttributesMultiplier => AppPaths.Current.AttributesMultiplier;
}
