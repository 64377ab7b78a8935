using System;
using System.Runtime.InteropServices;

/// <summary>
/// Helpers for the values the macOS memory libraries hand back.
/// </summary>
internal static class BackendHelper
{
	/// <summary>
	/// The zero-terminated UTF-8 text at pointer; empty for a null pointer.
	/// </summary>
	internal static string PtrToString(IntPtr pointer)
	{
		if (pointer == IntPtr.Zero)
		{
			return string.Empty;
		}

		return Marshal.PtrToStringUTF8(pointer) ?? string.Empty;
	}
}
