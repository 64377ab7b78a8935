/*
 * Wraps a game record that holds a set of identifiers and a name string, each read from a fixed
 * byte offset past the record's address.
 */
using Norvatec.Framework.IO;
using Newtonsoft.Json;

namespace Norvatec.Framework.GameObjects;

internal class ItemWithOnlyName(Address memoryAddress, GameContext gameContext) : BaseObject(memoryAddress, gameContext)
{
    public int ItemDatabaseId => GameContext.Memory.ReadInt32(MemoryAddress + 8U);

    public override int Id => ValidId(MemoryAddress + 12U);

    public int Id2 => GameContext.Memory.ReadInt32(MemoryAddress + 16U);

    public string Name => GameContext.Memory.ReadString(MemoryAddress + 40U, true);

    /// <summary>
    /// The normalized name is cached after the first read; if normalization yields an empty string,
    /// it is computed again on every read.
    /// </summary>
    [JsonIgnore]
    public string SearchableNames
    {
        get
        {
            if (string.IsNullOrEmpty(_customSearchableNames))
            {
                SetCustomSearchableNames();
            }
            return _customSearchableNames;
        }
    }

    /// <summary>
    /// Accepts a record with database id -1, Id2 0 and a positive Id, or one with a non-negative
    /// database id whose Id is positive or equals Id2. For example, database id -1, Id2 0 and Id 5
    /// passes, while database id -1, Id2 3 and Id 5 fails.
    /// </summary>
    internal override bool IsValid()
    {
        if (!base.IsValid())
            return false;
        int id = Id;
        int id2 = Id2;
        int itemDatabaseId = ItemDatabaseId;
        if (itemDatabaseId == -1 && id2 == 0 && id > 0)
            return true;
        return (id == id2 || id > 0) && itemDatabaseId >= 0;
    }

    private void SetCustomSearchableNames()
    {
        _customSearchableNames = UnicodeHelper.Normalize(Name);
    }
}
