/*
 * Builds file paths inside a dump folder, naming each file after an integer written in uppercase
 * hexadecimal with a 0x prefix.
 */
using System.IO;

internal class DumpFileLocator : IStatusReporter
{
    private readonly IGameEntity game;
    private readonly IPlatformContext context;
    private readonly string dumpFolder;
    
    public DumpFileLocator(IGameEntity a, string b)
    {
        this.game = a;
        this.context = a.Context;
        this.dumpFolder = Path.Combine(b);
    }

    private string GetDumpFilePath(int a)
    {
        // For 255 the name is 0xFF; there is no zero padding, so 10 gives 0xA.
        return Path.Combine(this.dumpFolder, "0x" + a.ToString("X"));
    }
}
