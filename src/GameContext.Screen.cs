using System.Collections.Generic;
using System.Linq;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;

internal partial class GameContext
{
    /// <summary>
    /// The objects that the game's current screen shows: the version's link (Slot8, at module base
    /// + the layout's LinkAddress) leads to a list of pointers to them; each is the loaded person,
    /// club, nation, competition or stadium at that address. Empty when the game shows none.
    /// </summary>
    public List<BaseObject> Children
    {
        get
        {
            var children = new List<BaseObject>();
            PointerChain link = Context?.Host?.Slot8;
            Address list = link?.LastAddress ?? Address.Zero;
            if (!list.IsValidPointer())
            {
                return children;
            }
            var loaded = new Dictionary<Address, BaseObject>();
            foreach (BaseObject item in mez.Cast<BaseObject>().Concat(mfc).Concat(mfd).Concat(mfa).Concat(mfs).Concat(mfr).Concat(mfm))
            {
                loaded.TryAdd(item.Address, item);
            }
            Address first = Status.ReadPointer(list);
            int count = Status.ReadListCount(list, null);
            for (int i = 0; i < count; i++)
            {
                if (loaded.TryGetValue(Status.ReadPointer(first + i * Status.PointerSize), out BaseObject child))
                {
                    children.Add(child);
                }
            }
            return children;
        }
    }
}
