using System.IO;
using Norvatec.Framework.IO;

namespace DordaNix.Tests
{
    public class RegionTests : IDisposable
    {
        private const string Map =
            "REGION TYPE                    START - END         [ VSIZE  RSDNT  DIRTY   SWAP] PRT/MAX SHRMOD PURGE    REGION DETAIL\n" +
            "__TEXT                 0000000100000000-0000000100400000 [ 4096K  4096K     0K     0K] r-x/r-x SM=COW          /Applications/Game.app/Contents/MacOS/fm\n" +
            "MALLOC_SMALL           0000000140000000-0000000140800000 [ 8192K  1024K  1024K     0K] rw-/rwx SM=PRV          DefaultMallocZone_0x10f0d6000\n";

        private readonly string folder = Path.Combine(Path.GetTempPath(), "regions-" + Guid.NewGuid());
        private readonly List<Stream> streams = new List<Stream>();

        public RegionTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            streams.ForEach(s => s.Dispose());
            Directory.Delete(folder, true);
        }

        /// <summary>A reader over a dump file holding image, as the loader opens a save file.</summary>
        private MemoryRegionReader OpenDump(byte[] image)
        {
            string path = Path.Combine(folder, "dump.bin");
            File.WriteAllBytes(path, image);
            var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            streams.Add(stream);
            return new MemoryRegionReader(new StreamMemoryAccess { Target = new GameInstall { Format = ToggleState.File, FileStream = stream } });
        }

        [Fact]
        public void MapParserReadsEachRegionLine()
        {
            var regions = MemoryMapParser.Parse(Map);

            Assert.Equal(2, regions.Count);
            var heap = regions[1];
            Assert.Equal(0x140000000UL, heap.BaseAddress.ToUInt64());
            Assert.Equal(0x800000L, heap.RegionSize.ToInt64());
            Assert.Equal(MemoryBackend.ProtectionEnum.VM_PROT_READ | MemoryBackend.ProtectionEnum.VM_PROT_WRITE, heap.CurrentProtection);
            Assert.Equal((MemoryBackend.ProtectionEnum)7, heap.PreviousProtection);
            Assert.Equal("MALLOC_SMALL", heap.AllocationType);
            Assert.Equal("SM=PRV", heap.State);
            Assert.Equal("/Applications/Game.app/Contents/MacOS/fm", regions[0].Usage);
        }

        [Fact]
        public void MapFileGivesOnlyTheReadWriteRegions()
        {
            string path = Path.Combine(folder, "map.txt");
            File.WriteAllText(path, Map);

            var regions = new MemoryRegionReader(new ArrayMemory(16)).Load(path);

            Assert.Equal(0x140000000UL, Assert.Single(regions).BaseAddress.ToUInt64());
        }

        [Fact]
        public void ReaderFindsAValueInTheDump()
        {
            var image = new byte[4096];
            BitConverter.GetBytes(0x5A5A1234).CopyTo(image, 64);
            BitConverter.GetBytes(0x5A5A1234).CopyTo(image, 1000);
            var reader = OpenDump(image);

            Assert.Equal(new Address[] { 64, 1000 }, reader.FindAddresses(0x5A5A1234).OrderBy(a => a));
            Assert.Empty(reader.FindAddresses(0x11111111));
        }

        [Fact]
        public void DumpIsOneRegionThatEndsWithTheFile()
        {
            var reader = OpenDump(new byte[4096]);

            Assert.Equal(4096L, Assert.Single(reader.Load()).RegionSize.ToInt64());
            Assert.True(reader.Contains(4095));
            Assert.False(reader.Contains(4096));
        }

        [Fact]
        public void FolderOfDumpsGivesARegionPerFileNamedByItsAddresses()
        {
            foreach (string name in new[] { "10000-10400.bin", "0x20000-0x20100" })
            {
                File.WriteAllBytes(Path.Combine(folder, name), new byte[16]);
            }
            var files = Directory.GetFiles(folder).OrderBy(f => f)
                .Select(f => new MemoryRegionStream(f, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)).ToList();
            streams.AddRange(files);
            var reader = new MemoryRegionReader(new StreamMemoryAccess { Target = new GameInstall { Files = files } });

            var regions = reader.Load().OrderBy(r => r.BaseAddress.ToUInt64()).ToList();

            Assert.Equal(new ulong[] { 0x10000, 0x20000 }, regions.Select(r => r.BaseAddress.ToUInt64()));
            Assert.Equal(new long[] { 0x400, 0x100 }, regions.Select(r => r.RegionSize.ToInt64()));
        }

        [Fact]
        public void WithoutProcessOrDumpThereAreNoRegions()
        {
            Assert.Null(new MemoryRegionReader(new ArrayMemory(16)).Load());
        }

        [Fact]
        public void LinkMapListsThePointersToAnAddress()
        {
            var image = new byte[256];
            BitConverter.GetBytes(200u).CopyTo(image, 16);
            BitConverter.GetBytes(200u).CopyTo(image, 40);
            BitConverter.GetBytes(40u).CopyTo(image, 80);
            BitConverter.GetBytes(77).CopyTo(image, 200);               // the signature at 200
            var reader = OpenDump(image);

            reader.BuildLinkMap();

            Assert.Equal(new Address[] { 16, 40 }, reader.ListReferences(200));
            Assert.Equal(new Address[] { 16, 40, 80 }, reader.ListReferences(200, 3));
            Assert.Equal(new Address[] { 200 }, reader.GetAddressesAt(77));
        }
    }
}
