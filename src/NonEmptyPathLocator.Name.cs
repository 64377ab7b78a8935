internal partial class NonEmptyPathLocator
{
	/// <summary>
	/// The path that the pointer chain leads to, as the game keeps it (UTF-8).
	/// </summary>
	public string GetName() => __memory.ReadUtf8String(__pointer.LastAddress, true);
}
