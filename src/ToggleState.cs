/// <summary>
/// What a GameInstall reads from: the live process (the default), a file, or a mobile game's
/// memory.
/// </summary>
internal enum ToggleState
{
	Memory = 0,
	Normal = Memory,
	File = 1,
	FM_MOBILE = 2,
}
