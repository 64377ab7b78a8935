internal partial class NonEmptyPathLocator : IEntityInfo
{
	private MemoryAccessor __memory;
	private PointerChain __pointer;

	public NonEmptyPathLocator(MemoryAccessor memory, PointerChain pointer)
	{
		__memory = memory;
		__pointer = pointer;
	}

	/// <summary>
	/// Valid exactly when GetName returns a string that is neither null nor empty; no file check is
	/// made.
	/// </summary>
	public bool IsValid() => !string.IsNullOrEmpty(GetName());
}
