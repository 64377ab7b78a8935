using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using Norvatec.Framework.IO;

namespace DordaNix.Tests
{
    /// <summary>Memory over an array, with allocation from its upper half.</summary>
    internal sealed class ArrayMemory : MemoryAccessor
    {
        private readonly byte[] bytes;
        private int next;

        internal ArrayMemory(int size)
        {
            bytes = new byte[size];
            next = size / 2;
            Target = new GameInstall();
        }

        internal override byte[] ReadMemory(Address address, uint size, out int bytesRead)
        {
            // An address outside the array reads nothing, as unmapped memory does.
            var buffer = new byte[size];
            ulong start = address.ToUInt64();
            bytesRead = start < (ulong)bytes.Length ? Math.Min((int)size, bytes.Length - (int)start) : 0;
            if (bytesRead > 0)
                Array.Copy(bytes, (int)start, buffer, 0, bytesRead);
            return buffer;
        }

        internal override bool WriteMemory(Address address, byte[] data, uint size)
        {
            Array.Copy(data, 0, bytes, (int)address.ToInt64(), (int)size);
            return true;
        }

        internal override Win32Exception GetLastError() => null;

        internal override Address Allocate(uint size)
        {
            Address address = next;
            next += (int)size;
            return address;
        }
    }

    /// <summary>
    /// A game version over an ArrayMemory: its tables are the program's own, its date and save id
    /// are the test's.
    /// </summary>
    internal sealed class TestPlatform : IPlatformContext
    {
        internal TestPlatform(MemoryAccessor memory)
        {
            Memory = memory;
            Host = new TestHost(this);
        }

        public HostedComponent Host { get; set; }
        public MemoryAccessor Memory { get; set; }
        public List<string> ValidNames { get; set; } = new List<string> { "test" };
        public bool IsCurrentPlatform => true;
        public bool IsManagerZone { get; set; }
        public IGameRuleChecker RuleChecker { get; set; }
        public OSPlatform Platform2 => OSPlatform.Linux;
        public string PrimaryName => "test";
        public DateTime? Date { get; set; } = new DateTime(2024, 7, 1);
        public int? SaveId { get; set; } = 7;
        public DateTime? GetGameDate() => Date;
        public int? GetSaveGameId() => SaveId;
        public bool IsSupported() => Date.HasValue;
        public bool IsRunning2() => SaveId.HasValue;

        private sealed class TestHost : HostedComponent
        {
            internal TestHost(IPlatformContext host) : base(host)
            {
            }
        }
    }

    /// <summary>
    /// The program's loader with a flat file of a game image (GameImageBuilder's WriteFlat) in place
    /// of the game's process.
    /// </summary>
    internal sealed class ImageLoader : SaveGameLoaderBase
    {
        private readonly FileStream image;

        internal ImageLoader(FileStream image) : base(FrameworkLog.GameLoaderLogger) => this.image = image;

        internal override Process FindProcess() => Process.GetCurrentProcess();

        protected override MemoryAccessor CreateAccessor(Process process) =>
            new StreamMemoryAccess { Target = new GameInstall { Address = GameImageBuilder.ModuleBase, Format = ToggleState.File, FileStream = image, GameProcess = process } };

        protected override IAddressIndex CreateContext() => new MemoryRegionReader(source);
    }

    /// <summary>The game images of the screen tests: a temporary file and the load through the loader.</summary>
    internal static class GameImages
    {
        internal static FileStream TempImage() =>
            new FileStream(Path.GetTempFileName(), FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite, 4096, FileOptions.DeleteOnClose);

        /// <summary>Writes the laid-out image flat into the file and reads it through the program's loader.</summary>
        internal static IGameEntity Load(GameImageBuilder builder, FileStream file)
        {
            builder.Image.WriteFlat(file);
            return ((IViewModelHost)new ImageLoader(file)).LoadGame(new LaunchOptions());
        }
    }
}
