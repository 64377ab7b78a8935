using System.ComponentModel;
using System.IO;
using System.Text;
using Norvatec.Framework.IO;

namespace DordaNix.Tests
{
    public class MemoryTests : IDisposable
    {
        private readonly string path = Path.Combine(Path.GetTempPath(), "memory-" + Guid.NewGuid() + ".bin");
        private FileStream stream;

        public void Dispose()
        {
            stream?.Dispose();
            File.Delete(path);
        }

        /// <summary>A StreamMemoryAccess reading the given image from a file, as a loader opens a save.</summary>
        private StreamMemoryAccess Open(byte[] image)
        {
            File.WriteAllBytes(path, image);
            stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            return new StreamMemoryAccess { Target = new GameInstall { Format = ToggleState.File, FileStream = stream } };
        }

        private static void Put(byte[] image, int at, byte[] bytes) => bytes.CopyTo(image, at);

        [Fact]
        public void TypedReadsDecodeTheFile()
        {
            var image = new byte[256];
            Put(image, 0, BitConverter.GetBytes(-123456));
            Put(image, 4, BitConverter.GetBytes((short)-2));
            image[6] = 0xFE;
            Put(image, 8, BitConverter.GetBytes(2.5f));
            Put(image, 12, BitConverter.GetBytes(100u));                 // pointer to the text
            Put(image, 100, Encoding.UTF8.GetBytes("Zoë\0"));
            Put(image, 16, BitConverter.GetBytes((short)32));             // day 32 ...
            Put(image, 18, BitConverter.GetBytes((short)2021));           // ... of 2021
            Put(image, 20, BitConverter.GetBytes(200u));                  // list: first element
            Put(image, 24, BitConverter.GetBytes(212u));                  // list: end, 3 pointers on
            var memory = Open(image);

            Assert.Equal(-123456, memory.ReadInt32(0));
            Assert.Equal((short)-2, memory.ReadInt16(4));
            Assert.Equal((sbyte)-2, memory.ReadSByte(6));
            Assert.Equal((byte)0xFE, memory.dzh(6));
            Assert.Equal(2.5f, memory.ReadSingle(8));
            Assert.Equal((Address)100, memory.ReadPointer(12));
            Assert.Equal("Zoë", memory.ReadString(12, true));
            Assert.Equal(new DateTime(2021, 2, 1), memory.ReadDate(16, true, null));
            Assert.Equal(3, memory.ReadListCount(20, null));
            Assert.Equal(1, memory.dzy(20, 12));
        }

        [Fact]
        public void PointerChainFollowsEachLink()
        {
            var image = new byte[64];
            Put(image, 0, BitConverter.GetBytes(16u));   // start -> 16
            Put(image, 24, BitConverter.GetBytes(40u));  // 16 + 8 -> 40
            Put(image, 44, BitConverter.GetBytes(7u));   // 40 + 4 holds 7
            var memory = Open(image);

            var chain = new PointerChain(Address.Zero, memory);
            chain.AddOffset(8);
            chain.AddOffset(4);

            Assert.Equal((Address)44, chain.FinalAddress);
            Assert.Equal((Address)7, chain.LastAddress);
        }

        [Fact]
        public void ShortReadCountsOnlyTheBytesThere()
        {
            var memory = Open(new byte[] { 1, 2, 3, 4, 5, 6 });

            byte[] buffer = memory.ReadMemory((Address)4, 4u, out int read);

            Assert.Equal(2, read);
            Assert.Equal(new byte[] { 5, 6, 0, 0 }, buffer);
        }

        [Fact]
        public void NegativeAddressReadsNothing()
        {
            var memory = Open(new byte[] { 1, 2, 3, 4 });

            byte[] buffer = memory.ReadMemory((Address)(-4), 4u, out int read);

            Assert.Equal(0, read);
            Assert.Equal(new byte[4], buffer);
        }

        [Fact]
        public void WriteWithoutAGameProcessWritesNothing()
        {
            var memory = Open(new byte[8]);

            Assert.False(memory.WriteInt32(5, (Address)0));
            Assert.Equal(0, memory.ReadInt32(0));
        }

        [Fact]
        public void TypedWritesStoreWhatTheReadsRead()
        {
            var memory = new ArrayMemory(256);

            memory.WriteInt32(-7, 0);
            memory.eal(-300, 4);
            memory.Write((sbyte)-5, 6);
            memory.WriteDate(new DateTime(2024, 12, 31), 8);
            Address text = memory.AllocateString("Ana");
            memory.WritePointer(text, 12);
            memory.WriteString(12, "Eva", 3);

            Assert.Equal(-7, memory.ReadInt32(0));
            Assert.Equal((short)-300, memory.dzk(4));
            Assert.Equal((sbyte)-5, memory.ReadSByte(6));
            Assert.Equal(new DateTime(2024, 12, 31), memory.dzi(8));
            Assert.Equal("Eva", memory.ReadString(12));
        }

        [Fact]
        public void ProcessReadWithoutTheGameGivesNothingInsteadOfThrowing()
        {
            // The failed call is logged, as the program's start sets the loggers up.
            FrameworkLog.Initialize(false);
            var memory = new ProcessMemoryAccess { Target = new GameInstall { BaseAddress = new IntPtr(74565) } };

            byte[] buffer = memory.ReadMemory((Address)4096, 4u, out int read);

            Assert.Equal(0, read);
            Assert.Equal(new byte[4], buffer);
        }
    }
}
