using System.IO;
using System.Diagnostics;
using System.Text;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;
using Norvatec.Framework.Logging;

namespace DordaNix.Tests
{
    public class LoadingTests
    {
        private static readonly Address ModuleBase = (Address)0x400000;

        /// <summary>
        /// A game image in a sparse file, laid out as the README's Game objects section says the
        /// loader reads it: the date and save id where a version's layout looks, its reference
        /// table's slots pointing to the lists of players, staff and clubs.
        /// </summary>
        private sealed class ImageFile : MemoryAccessor
        {
            internal readonly FileStream Stream;
            private long next = 0x8000000;

            internal ImageFile()
            {
                Stream = new FileStream(Path.GetTempFileName(), FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite, 4096, FileOptions.DeleteOnClose);
                Target = new GameInstall { Address = ModuleBase, Format = ToggleState.File, FileStream = Stream };
            }

            internal override byte[] ReadMemory(Address address, uint size, out int bytesRead)
            {
                var buffer = new byte[size];
                Stream.Seek(address.ToInt64(), SeekOrigin.Begin);
                bytesRead = Stream.Read(buffer, 0, (int)size);
                return buffer;
            }

            internal override bool WriteMemory(Address address, byte[] data, uint size)
            {
                Stream.Seek(address.ToInt64(), SeekOrigin.Begin);
                Stream.Write(data, 0, (int)size);
                return true;
            }

            internal override System.ComponentModel.Win32Exception GetLastError() => null;

            internal override Address Allocate(uint size)
            {
                Address address = next;
                next += (size + 15) & ~15;
                return address;
            }

            internal Address Text(string text)
            {
                Address address = Allocate((uint)text.Length + 1);
                WriteBytes(Encoding.UTF8.GetBytes(text + "\0"), address);
                return address;
            }

            /// <summary>A list: its header (first, end, room) and the pointers to its records.</summary>
            internal Address List(IReadOnlyList<Address> items)
            {
                Address first = Allocate((uint)(items.Count * PointerSize));
                for (int i = 0; i < items.Count; i++)
                {
                    WritePointer(items[i], first + i * PointerSize);
                }
                Address header = Allocate(12);
                WritePointer(first, header);
                WritePointer(first + items.Count * PointerSize, header + 4);
                WritePointer(first + items.Count * PointerSize, header + 8);
                return header;
            }

            /// <summary>Slot k of the reference table at base + 12 points on (+76) to the list.</summary>
            internal void Slot(Address tableBase, int slot, Address list)
            {
                Address entry = Allocate(80);
                WritePointer(entry, ModuleBase + tableBase + 12 + slot * 4);
                WritePointer(list, entry + 76);
            }
        }

        /// <summary>The program's loader with the test's image in place of the game's process.</summary>
        private sealed class ImageLoader : SaveGameLoaderBase
        {
            private readonly ImageFile image;

            internal ImageLoader(ImageFile image) : base(FrameworkLog.GameLoaderLogger)
            {
                this.image = image;
            }

            internal override Process FindProcess() => Process.GetCurrentProcess();

            protected override MemoryAccessor CreateAccessor(Process process)
            {
                return new StreamMemoryAccess { Target = new GameInstall { Address = ModuleBase, Format = ToggleState.File, FileStream = image.Stream, GameProcess = process } };
            }

            protected override IAddressIndex CreateContext() => new MemoryRegionReader(image);
        }

        /// <summary>
        /// Lays out, with the tables of UpgradeStep2023 (the second Windows candidate), the date, the
        /// save id and a player, a staff member and a club where its layout finds them; the first
        /// candidate's date is one that no game has.
        /// </summary>
        private static ImageFile BuildImage(DateTime date)
        {
            FrameworkLog.Initialize(false);
            var image = new ImageFile();
            var version = new UpgradeStep2023(image, FrameworkLog.GameLoaderLogger);
            var game = new GameContext(version, image);
            GameIdTable table = version.Host.Context;
            image.WriteDate(new DateTime(1900, 1, 1), ModuleBase + 0x7376DA8);
            image.WriteDate(date, ModuleBase + 0x7379DA8);
            Address saveIdHolder = image.Allocate(0x200);
            Address saveId = image.Allocate(4);
            image.WriteInt32(9, saveId);
            image.WritePointer(saveIdHolder, ModuleBase + 0x7454A50);
            image.WritePointer(saveId, saveIdHolder + 0x114);

            Address playerType = image.Allocate(16), staffType = image.Allocate(16), clubType = image.Allocate(16);
            Address playerAddress = image.Allocate(0x1000);
            image.WritePointer(playerType, playerAddress);
            image.WritePointer(playerType, playerAddress + table.lrh.dax);
            var player = new Player(playerAddress, game) { CurrentAbility = 120, PotentialAbility = 150, Height = 180 };
            Address staffAddress = image.Allocate(0x1000);
            image.WritePointer(staffType, staffAddress);
            Name(image, table, player, "Ana", "Lindqvist");
            Name(image, table, new Staff(staffAddress, game), "Bruno", "Okafor");
            Address clubAddress = image.Allocate(0x1000);
            image.WritePointer(clubType, clubAddress);
            image.WritePointer(image.Text("Harbour Town"), clubAddress + table.lql.cgy);

            Address referenceTable = (Address)0x747FC30;
            image.Slot(referenceTable, 2, image.List(new[] { playerAddress }));
            image.Slot(referenceTable, 12, image.List(new[] { staffAddress }));
            image.Slot(referenceTable, 15, image.List(new[] { clubAddress }));
            return image;
        }

        private static void Name(ImageFile image, GameIdTable table, Person person, string first, string last)
        {
            foreach (var (name, isFirst) in new[] { (first, true), (last, false) })
            {
                Address record = image.Allocate(32);
                image.WritePointer(image.Text(name), record + table.PersonNameFields.Name);
                if (isFirst)
                {
                    person.FirstNameAddress = record;
                }
                else
                {
                    person.LastNameAddress = record;
                }
            }
        }

        [Fact]
        public void GameImageLoadsThroughTheLoaderAndItsPeopleAndClubsAreFoundByName()
        {
            var image = BuildImage(new DateTime(2024, 8, 3));
            using var stream = image.Stream;
            IViewModelHost loader = new ImageLoader(image);

            IGameEntity game = loader.LoadGame(new LaunchOptions());

            // The first candidate's date check fails, so the second one reads the game.
            Assert.Equal(ViewMode.Ready, loader.Mode);
            Assert.IsType<UpgradeStep2023>(game.Context);
            Assert.Equal((new DateTime(2024, 8, 3), 9), (game.CurrentDate, game.Depth));
            Player player = Assert.Single(game.Players, p => p.SearchableNames.StartsWith("Ana Lindqvist"));
            Assert.Contains(game.Staff, s => s.SearchableNames.StartsWith("Bruno Okafor"));
            Assert.Equal("Harbour Town", Assert.Single(game.Clubs).Name);

            // The loaded game's memory refuses writes without a licence, before any write is tried.
            var log = new LicenceTests.ListLogger();
            var general = FrameworkLog.GeneralLogger;
            FrameworkLog.GeneralLogger = new FmrteLogger(log);
            try
            {
                player.Height = 200;
            }
            finally
            {
                FrameworkLog.GeneralLogger = general;
            }
            Assert.Equal(180, player.Height);
            Assert.Empty(log.Messages);
        }

        [Fact]
        public void AGameWhoseDateNoCandidateReadsIsReportedAsAnUpdatedGame()
        {
            var image = BuildImage(new DateTime(1900, 1, 1));
            using var stream = image.Stream;
            IViewModelHost loader = new ImageLoader(image);

            Assert.Throws<GameUpdatedException>(() => loader.LoadGame(new LaunchOptions()));
        }
    }
}
