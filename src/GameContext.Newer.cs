using System;
using System.Collections.Generic;
using System.Linq;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.GameObjects.Factories;
using Norvatec.Framework.IO;
using Norvatec.Framework.Managers;

/// <summary>
/// The game context under the names the newer game objects use: the memory of the game under each
/// of their names for it, the game's date, the money conversions between what the game stores
/// and what the user sees, and the typed reads they make through the context itself.
/// </summary>
internal partial class GameContext
{
    public MemoryAccessor Memory => Status;
    public MemoryAccessor IO => Status;
    public MemoryAccessor Processor => Status;
    public MemoryAccessor SavegameStream => Status;
    public MemoryAccessor MemoryAPI => Status;
    public MemoryAccessor ProcessMemory => Status;
    public MemoryAccessor MemoryIO => Status;
    public MemoryAccessor ProcessHandler => Status;
    public MemoryAccessor ProcessProxy => Status;
    public MemoryAccessor GameProcess => Status;
    public MemoryAccessor Constants => Status;
    public MemoryAccessor sjf => Status;

    public List<League> Leagues => Competitions;

    /// <summary>
    /// The teams that take part in transfers: every team of the game.
    /// </summary>
    public List<Team> TransferTeams => Teams;

    /// <summary>
    /// The person whose record lies at the address: a loaded player or staff member when one has
    /// it, else a person read there.
    /// </summary>
    public Person MakePerson(Address personAddress)
    {
        Person person = Players.FirstOrDefault(p => p.RecordAddress == personAddress);
        person ??= Staff.FirstOrDefault(s => s.RecordAddress == personAddress);
        person ??= StaffMembers.FirstOrDefault(s => s.RecordAddress == personAddress);
        return person ?? new Person(personAddress, this);
    }

    private FixtureFactory fixtureFactory;

    /// <summary>
    /// Makes the fixture (or result) that lies at an address, by its class.
    /// </summary>
    public FixtureFactory ObjectManager => fixtureFactory ??= new FixtureFactory(this);

    /// <summary>
    /// The game's date: fixtures dated before it have been played.
    /// </summary>
    public DateTime sja => InGameDate;

    public DateTime IngameDate => InGameDate;
    public DateTime GameDate => InGameDate;

    /// <summary>
    /// The date at the moment of reading, for callers that compare several dates against one.
    /// </summary>
    public DateTime SnapshotIngameDate => InGameDate;

    private static readonly GameMoney money = new GameMoney();

    public GameMoney Currency => money;
    public GameMoney VersionHelper => money;
    public GameMoney DataMapper => money;
    public GameMoney EditModeActionManager => money;
    public GameMoney Sm => money;
    public GameMoney sjg => money;

    /// <summary>
    /// Reads a stored money amount (a double, in the game's base currency).
    /// </summary>
    public double GetDouble(Address address) => Status.ReadDouble(address);

    /// <summary>
    /// Converts an amount in the user's currency to the game's stored form.
    /// </summary>
    public double GetDouble(long value) => Norvatec.Framework.Managers.Currency.FromBaseAmount(value, AppPaths.Current.Currency);

    public void SetDouble(double value, Address address) => Status.WriteDouble(value, address);

    /// <summary>
    /// Converts a stored amount to the user's currency, rounded to a whole amount.
    /// </summary>
    public long GetLong(double value) => (long)Math.Round(Norvatec.Framework.Managers.Currency.ToBaseAmount(value, AppPaths.Current.Currency));

    public short GetInt16(Address address) => Status.ReadInt16(address);

    public void SetInt16(short value, Address address) => Status.WriteInt16(value, address);

    public Address GetPointerAddress(Address address) => Status.ReadPointer(address);

    public void SetPointerAddress(Address value, Address address) => Status.WritePointer(value, address);
}

/// <summary>
/// Money as the newer objects convert it: the game stores amounts in its base currency (wages
/// per week); the user sees them in the chosen currency. The flag of the wage conversions says
/// whether the amount is a wage shown per the chosen pay period.
/// </summary>
internal sealed class GameMoney
{
    /// <summary>Stored amount to the shown amount.</summary>
    public long Convert(int value, bool perPeriod) => CurrencyConverter.ConvertToLocalAmount(value, perPeriod);

    /// <summary>Shown amount to the stored amount.</summary>
    public int Convert(long value, bool perPeriod) => CurrencyConverter.ConvertToWageAmount(value, perPeriod);

    public long ConvertIntTo(int value, bool perPeriod) => Convert(value, perPeriod);

    public int ConvertIntTo(long value, bool perPeriod) => Convert(value, perPeriod);

    public long ReadMoney(long value) => (long)Math.Round(Norvatec.Framework.Managers.Currency.ToBaseAmount(value, AppPaths.Current.Currency));

    public long WriteMoney(long value) => (long)Math.Round(Norvatec.Framework.Managers.Currency.FromBaseAmount(value, AppPaths.Current.Currency));

    /// <summary>
    /// A stored 64-bit amount to the shown one, or back when displayToDBFormat is set.
    /// </summary>
    public long jvn(long value, bool displayToDBFormat) => displayToDBFormat ? WriteMoney(value) : ReadMoney(value);

    public long FromCustomLongCode(uint value, bool perPeriod) => CurrencyConverter.ConvertToLocalAmount((int)value, perPeriod);

    public uint ToCustomLongCode(long value, bool perPeriod) => (uint)CurrencyConverter.ConvertToWageAmount(value, perPeriod);

    public long CalculateContractValue(int value, bool perPeriod) => Convert(value, perPeriod);

    public int CalculateContractValue(long value, bool perPeriod) => Convert(value, perPeriod);
}
