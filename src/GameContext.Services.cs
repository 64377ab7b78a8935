using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Norvatec.Framework.GameObjects;

/// <summary>
/// The game context under the names the preset runners and their target locator use: the loaded
/// lists, the players and humans also looked up by their game id.
/// </summary>
internal partial class GameContext
{
    public ObjectsById<Player> AllPlayers => new ObjectsById<Player>(mez);

    public ObjectsById<Staff> AllGamers => new ObjectsById<Staff>(mfc);

    public List<City> Cities => mfu;

    public List<Official> Officials => mfn;

    public List<Staff> Staves => mfd;

    public List<Injury> Injuries => mfz;

    /// <summary>
    /// The human manager being played: the first valid gamer among the humans; null when none is.
    /// </summary>
    public Gamer CurrentGamer => Humans.OfType<Gamer>().FirstOrDefault(gamer => gamer.IsValid());
}

/// <summary>
/// A loaded list read in its order, or looked up by game id: an id that no item has gives null.
/// </summary>
internal class ObjectsById<T> : IEnumerable<T> where T : BaseObject
{
    private readonly List<T> items;

    public ObjectsById(List<T> items)
    {
        this.items = items;
    }

    public T this[int id] => items.FirstOrDefault(item => item != null && item.Id == id);

    public IEnumerator<T> GetEnumerator() => items.GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}
