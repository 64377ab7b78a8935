/*
 * Declares itself the current platform unconditionally and reports OSX as its platform.
 */
using System.Runtime.InteropServices;

internal class OsxPlatform : RecordBase
{
    public override bool IsCurrentPlatform => true;

    public override OSPlatform Platform2 => OSPlatform.OSX;
}
