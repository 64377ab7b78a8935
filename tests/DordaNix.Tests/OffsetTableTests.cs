using System.ComponentModel;
using System.Reflection;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;

namespace DordaNix.Tests
{
    /// <summary>The offset tables keep each object's fields apart and size its records to hold them.</summary>
    public class OffsetTableTests
    {
        private static readonly Address PlayerAddress = (Address)0x1000;

        private static (ArrayMemory Memory, GameContext Game) OpenGame()
        {
            FrameworkLog.Initialize(false);
            var memory = new ArrayMemory(1 << 16);
            return (memory, new GameContext(new TestPlatform(memory), memory));
        }

        [Fact]
        public void AStatusMadeForAnInjuryHoldsBothListsAndTheCopiedInjuryKeepsItsLastField()
        {
            var (memory, game) = OpenGame();
            var player = new Player(PlayerAddress, game);
            var template = new PlayerInjury(memory.Allocate(64), game) { MinimumDays = 10, Treatment = 3 };

            PlayerInjury injury = player.AddInjury(template);
            player.AddUnavailability(new PlayerUnavailability(memory.Allocate(64), game) { NumberOfDays = 5 });

            Assert.Equal((1, 1), (player.PlayerStatus.Injuries.Count, player.PlayerStatus.Unavailability.Count));
            Assert.Equal(((short)10, (byte)3), (injury.MinimumDays, injury.Treatment));
        }

        [Fact]
        public void APlayersOwnFieldsLeaveHisPersonsFieldsAlone()
        {
            var (_, game) = OpenGame();
            var player = new Player(PlayerAddress, game) { Born = new DateTime(2001, 5, 6), FirstNameAddress = (Address)0x2800, ContractAddress = (Address)0x3000 };

            player.JoinedClubDate = new DateTime(2024, 7, 1);
            player.TeamAddress = (Address)0x2000;
            player.ClearNewPositionsTraining();

            Assert.Equal((new DateTime(2001, 5, 6), (Address)0x2800, (Address)0x3000), (player.Born, player.FirstNameAddress, player.ContractAddress));
        }

        [Fact]
        public void AnOfficialsOwnFieldsAndIdLeaveItsPersonsFieldsAlone()
        {
            var (memory, game) = OpenGame();
            var official = new Official((Address)0x1000, game) { Reputation = 500, FirstNameAddress = (Address)0x2800, CommonNameAddress = (Address)0x2900, Born = new DateTime(1980, 3, 4) };
            official.EuropeanCategory = EuropeanCategoryType.Category2;
            official.Gender = PersonGender.Female;
            GameIdTable.PersonFieldsTable person = game.Context.lps.bia.PersonFields;

            Assert.All(memory.ReadBytes(official.PersonMemoryAddress + 8, person.CareerPlans), b => Assert.Equal(0, b));
            memory.WritePointer((Address)0x3000, official.PersonMemoryAddress + person.CommonName);
            Assert.Equal((0, 0, (Address)0x2800, (Address)0x2900), (official.ID, official.ID2, official.FirstNameAddress, official.CommonNameAddress));
            Assert.Equal((EuropeanCategoryType.Category2, PersonGender.Female, (short)500), (official.EuropeanCategory, official.Gender, official.Reputation));
        }

        [Fact]
        public void AnIncomeStatementsPeriodsKeepTheirFiguresApartWithinItsSize()
        {
            var (memory, game) = OpenGame();
            var address = (Address)0x1000;
            var statement = new IncomeStatement(address, game);
            memory.WritePointer((Address)0x4000, address + BaseObject.GameData.Offsets.IncomeStatement.PreviousMonths);
            IncomeStatementDetails[] periods = { statement.LastMonth, statement.LastSeason, statement.ThisMonth, statement.ThisSeason };

            for (int i = 0; i < periods.Length; i++)
                (periods[i].Expenditure.AgentFees, periods[i].Income.TVRevenue) = (10 * (i + 1), i + 1);

            Assert.Equal(new[] { (10L, 1L), (20L, 2L), (30L, 3L), (40L, 4L) }, periods.Select(p => (p.Expenditure.AgentFees, p.Income.TVRevenue)));
            Assert.Equal(((Address)0x4000, Address.Zero), (memory.ReadPointer(address + BaseObject.GameData.Offsets.IncomeStatement.PreviousMonths), memory.ReadPointer(address + BaseObject.GameData.Offsets.IncomeStatement.ObjectSize)));
        }

        /// <summary>
        /// Walks the tables through the objects that read them: each game object, over a 64-bit
        /// memory that records its reads and writes, reads every property and writes it back (with
        /// the blocks it holds in its own record); no two fields of one record share a byte. A list
        /// (three pointers) may be read by its first pointer alone, a field narrower than it is, and
        /// a property may read the parts of its own field.
        /// </summary>
        [Fact]
        public void NoTwoFieldsOfARecordShareAByte()
        {
            FrameworkLog.Initialize(false);
            var overlaps = new List<string>();
            foreach (Type type in typeof(BaseObject).Assembly.GetTypes().Where(t => typeof(BaseObject).IsAssignableFrom(t) && !t.IsAbstract && !t.ContainsGenericParameters))
            {
                ConstructorInfo constructor = type.GetConstructors(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                    .FirstOrDefault(c => c.GetParameters().Select(p => p.ParameterType).SequenceEqual(new[] { typeof(Address), typeof(IGameEntity) }) || c.GetParameters().Select(p => p.ParameterType).SequenceEqual(new[] { typeof(Address), typeof(GameContext) }));
                if (constructor == null)
                    continue;
                var memory = new RecordingMemory();
                var game = new GameContext(new TestPlatform(memory), memory);
                ReadEveryField(constructor.Invoke(new object[] { RecordingMemory.Record, game }), memory, "", 0);
                var fields = memory.Reads.Distinct().ToList();
                foreach (var a in fields)
                    foreach (var b in fields.Where(b => b.Field != a.Field && (b.Offset > a.Offset && b.Offset < a.Offset + a.Size || b.Offset == a.Offset && b.Size > a.Size && !(b.Size == RecordingMemory.ListSize && a.Size <= 8))))
                        overlaps.Add($"{type.Name}: {a.Field} ({a.Offset}, {a.Size} bytes) and {b.Field} ({b.Offset}, {b.Size} bytes)");
            }
            Assert.True(overlaps.Count == 0, string.Join("\n", overlaps));
        }

        private static void ReadEveryField(object item, RecordingMemory memory, string block, int depth)
        {
            var properties = new List<PropertyInfo>();
            for (Type type = item.GetType(); type != typeof(object); type = type.BaseType)
                properties.AddRange(type.GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly).Where(p => p.GetIndexParameters().Length == 0 && p.GetMethod != null));
            // The code reads a nation's kit count four bytes past its kits pointer (Kits,
            // KitCount), and WorkPermit.UnknownId at 29, inside UnknownLong; VTable and Default
            // read no field.
            foreach (PropertyInfo property in properties.GroupBy(p => p.Name).Select(g => g.First()).Where(p => !new[] { "VTable", "Default", "Kits", "KitCount", "UnknownId" }.Contains(p.Name)))
            {
                memory.Field = block + property.Name.Split('.').Last();
                object value = null;
                try
                {
                    value = property.GetValue(item);
                    foreach (object _ in (value as System.Collections.IEnumerable ?? Array.Empty<object>()).Cast<object>().Take(2)) { }
                    if (property.SetMethod != null && value != null && (property.PropertyType.IsPrimitive || property.PropertyType.IsEnum || property.PropertyType == typeof(DateTime)))
                        property.SetValue(item, value);
                }
                catch (Exception) { }
                memory.Field = null;
                if (depth < 2 && value is BaseObject inner && inner.Address >= RecordingMemory.Record && inner.Address < RecordingMemory.Record + RecordingMemory.Span && !ReferenceEquals(inner, item))
                    ReadEveryField(inner, memory, block + property.Name + ".", depth + 1);
            }
        }

        /// <summary>
        /// A 64-bit game's memory, all zeros, that records which bytes of the record at Record each
        /// field reads or writes; a list's header is recorded as three pointers.
        /// </summary>
        private sealed class RecordingMemory : MemoryAccessor
        {
            internal static readonly Address Record = (Address)0x10000;
            internal const int Span = 0x1000, ListSize = 24;
            private readonly byte[] bytes = new byte[0x40000];
            internal string Field;
            internal readonly List<(string Field, long Offset, int Size)> Reads = new List<(string, long, int)>();

            internal RecordingMemory() => Target = new GameInstall { Is32Bit = false };

            internal override byte[] ReadMemory(Address address, uint size, out int bytesRead)
            {
                Note(address, (int)size);
                var buffer = new byte[size];
                long start = address.ToInt64();
                bytesRead = start >= 0 && start + size <= bytes.Length ? (int)size : 0;
                if (bytesRead > 0)
                    Array.Copy(bytes, start, buffer, 0, size);
                return buffer;
            }

            internal override bool WriteMemory(Address address, byte[] data, uint size)
            {
                Note(address, (int)size);
                return true;
            }

            private void Note(Address address, int size)
            {
                long offset = address.ToInt64() - Record.ToInt64();
                if (Field == null || offset < 0 || offset >= Span)
                    return;
                bool list = size == 8 && new System.Diagnostics.StackTrace().GetFrames().Select(f => f.GetMethod()).Any(m => m?.Name is "ReadListCount" or "WriteListCount" || m?.DeclaringType?.Namespace == null && (m?.DeclaringType?.Name.Contains("List") == true || m?.DeclaringType?.Name.Contains("Collection") == true));
                // A list's pointers (first, end, end of room) are read in any order: the first of
                // them read stands for the header, which ends 24 bytes past its lowest pointer.
                var header = Reads.FirstOrDefault(r => r.Field == Field && r.Size == ListSize && Math.Abs(r.Offset - offset) <= 16);
                if (list && header.Field != null)
                    Reads[Reads.IndexOf(header)] = (Field, Math.Min(header.Offset, offset), ListSize);
                else
                    Reads.Add((Field, offset, list ? ListSize : size));
            }

            internal override Win32Exception GetLastError() => null;

            internal override Address Allocate(uint size) => Address.Zero;
        }
    }
}
