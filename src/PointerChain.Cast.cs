using Norvatec.Framework.IO;

internal partial class PointerChain
{
	/// <summary>A chain stands for the address it leads to (LastAddress); no chain for none.</summary>
	public static explicit operator Address?(PointerChain chain) => chain?.LastAddress;
}
