/// <summary>
/// Picks a SortMode from header size: Base64 from 1582 upward for archive headers and from 558 for
/// extended ones, otherwise Hex.
/// </summary>
internal static class HeaderExtensions
{
	#region Extension methods
	internal static SortMode GetHeaderFlag(this ArchiveHeader header)
	{
		if (header.HeaderSize >= 1582)
			return SortMode.Base64;
		return SortMode.Hex;
	}

	internal static SortMode GetLegacyHeaderFlag(this ExtendedHeader checksum)
	{
		if (checksum.HeaderSize >= 558)
			return SortMode.Base64;
		return SortMode.Hex;
	}
	#endregion
}
