/*
 * Wraps a fixture-name record in game memory that points to a competition and up to three
 * stage-name records. Each property reads a pointer at a fixed offset and, when the pointer is
 * valid, wraps it in a new object; otherwise it returns null. Nothing is cached, so every access
 * reads memory again. FriendlyName joins the three stage names into one display string.
 */
using Norvatec.Framework.IO;
namespace Norvatec.Framework.GameObjects;

internal class FixtureName(Address memoryAddress, GameContext gameContext) : BaseObject(memoryAddress, gameContext)
{
    public League Competition
    {
        get
        {
            // An invalid pointer gives null rather than an object over a bad address, so callers
            // must check for null.
            Address address = GameContext.Memory.ReadPointer(MemoryAddress + GameOffsets.FixtureName.Competition);
            if (!address.IsValidPointer())
                return null;
            return new League(address, GameContext);
        }
    }

    public StageName StageName
    {
        get
        {
            Address address = GameContext.Memory.ReadPointer(MemoryAddress + GameOffsets.FixtureName.StageName);
            if (!address.IsValidPointer())
                return null;
            return new StageName(address, GameContext);
        }
    }

    public StageName StageName2
    {
        get
        {
            Address address = GameContext.Memory.ReadPointer(MemoryAddress + GameOffsets.FixtureName.StageName2);
            if (!address.IsValidPointer())
                return null;
            return new StageName(address, GameContext);
        }
    }

    public StageName StageName3
    {
        get
        {
            Address address = GameContext.Memory.ReadPointer(MemoryAddress + GameOffsets.FixtureName.StageName3);
            if (!address.IsValidPointer())
                return null;
            return new StageName(address, GameContext);
        }
    }

    public string FriendlyName
    {
        get
        {
            string str1 = StageName?.Name ?? string.Empty;
            string str2 = StageName2?.Name ?? string.Empty;
            string str3 = StageName3?.Name ?? string.Empty;
            // Missing stages become empty strings, and Trim removes only the outer spaces: stage
            // names "Group", none and "A" give "Group  A" with two spaces in the middle.
            return $"{str1} {str2} {str3}".Trim();
        }
    }

    internal override string ToDebugString() =>
        $"{Competition?.Name} - {StageName?.Name} - {StageName2?.Name} - {StageName3?.Name}";
}
