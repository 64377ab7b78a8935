using Norvatec.Framework.IO;

/// <summary>
/// A pointer chain whose start is an address within the game's image (its base plus a static
/// offset) rather than one found at run time.
/// </summary>
internal sealed class RelativePointer : PointerChain
{
	internal RelativePointer(Address address, MemoryAccessor memory)
		: base(address, memory)
	{
	}

	internal bool IsRelative => true;
}
