using System;
using System.Linq;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects;

/// <summary>
/// Contains Stadium expansion information used inside certain <see cref="Stadium"/>s
/// That's because certain clubs are allowed to expand their stadiums temporarily.
/// </summary>
internal class StadiumExpansion(Address memoryAddress, GameContext gameContext)
    : BaseObject(memoryAddress, gameContext)
{
    /// <summary>
    /// Gets or sets the seating capacity expansion.
    /// </summary>
    /// <value>
    /// The seating capacity expansion.
    /// </value>
    public int SeatingCapacityExpansion
    {
        get => GameContext.Constants.ReadInteger(MemoryAddress + 0x24534);
        set => GameContext.Constants.Write(value, MemoryAddress + 0x24534);
    }

    /// <summary>
    /// Gets or sets the standing capacity expansion.
    /// </summary>
    /// <value>
    /// The standing capacity expansion.
    /// </value>
    public int StandingCapacityExpansion
    {
        get => GameContext.Constants.ReadInteger(MemoryAddress + 0x24538);
        set => GameContext.Constants.Write(value, MemoryAddress + 0x24538);
    }

    /// <summary>
    /// Gets or sets the reduced capacity (Usually due to Safety measures).
    /// </summary>
    /// <value>
    /// The reduced capacity (Usually due to Safety measures).
    /// </value>
    public int ReducedCapacity
    {
        get => GameContext.Constants.ReadInteger(MemoryAddress + 0x24530);
        set => GameContext.Constants.Write(value, MemoryAddress + 0x24530);
    }

    /// <summary>
    /// Gets or sets the Stadium to expand.
    /// </summary>
    /// <value>
    /// The Stadium.
    /// </value>
    public Stadium? Stadium
    {
        // Each read scans the loaded stadiums for this address, so it gives null when none
        // matches.
        get => GetStadiumByAddress(StadiumAddress);
        // Clearing the stadium stores Address.Zero instead of leaving the old link.
        set => StadiumAddress = value is not null ? value.MemoryAddress : Address.Zero;
    }

    /// <summary>
    /// Gets or sets the Club.
    /// </summary>
    /// <value>
    /// The Club.
    /// </value>
    public AbstractClub? Club
    {
        get => GetClubOrNationByAddress(ClubAddress);
        set => ClubAddress = value is not null ? value.MemoryAddress : Address.Zero;
    }

    // Stadium Address
    internal Address StadiumAddress
    {
        // The stadium link takes 4 bytes, up to the club link at 0x2451C.
        get => GameContext.Constants.ReadAddress(MemoryAddress + 0x24518);
        set => GameContext.Constants.WriteAddress(value, MemoryAddress + 0x24518);
    }

    // Club Address
    internal Address ClubAddress
    {
        get => GameContext.Constants.ReadAddress(MemoryAddress + 0x2451C);
        set => GameContext.Constants.WriteAddress(value, MemoryAddress + 0x2451C);
    }

    /// <summary>
    /// Gets or sets the start date for the expansion.
    /// </summary>
    /// <value>
    /// The start date.
    /// </value>
    public DateTime StartDate
    {
        // Each date takes 8 bytes here (0x24520 to 0x24528), with the capacities right after from
        // 0x24530, so a wider date write would overwrite the next field.
        get => GameContext.Constants.ReadDate(MemoryAddress + 0x24520, true, null);
        set => GameContext.Constants.WriteDate(value, MemoryAddress + 0x24520, false, true);
    }

    /// <summary>
    /// Gets or sets the end date for the expansion.
    /// </summary>
    /// <value>
    /// The end date.
    /// </value>
    public DateTime EndDate
    {
        get => GameContext.Constants.ReadDate(MemoryAddress + 0x24528, true, null);
        set => GameContext.Constants.WriteDate(value, MemoryAddress + 0x24528, false, true);
    }

    /// <summary>
    /// Clubs are searched before nations, so an address held by both resolves to the club; null
    /// when neither matches.
    /// </summary>
    protected AbstractClub? GetClubOrNationByAddress(Address address)
    {
        // Try Club First
        var club = GameContext.Clubs.FirstOrDefault(x => x.MemoryAddress == address);
        if (club is not null)
            return club;

        // Return nation
        return GameContext.Nations.FirstOrDefault(x => x.MemoryAddress == address);
    }

    protected Stadium? GetStadiumByAddress(Address address)
    {
        return GameContext.Stadiums.FirstOrDefault(x => x.MemoryAddress == address);
    }

    /// <summary>
    /// Every placeholder reads memory again, and Club and Stadium each scan their whole collection.
    /// </summary>
    public override string ToString()
    {
        return $"Club: {Club?.Name} | Stadium: {Stadium?.Name} | StartDate: {StartDate} | EndDate: {EndDate} | Standing Capacity Expansion: {StandingCapacityExpansion} | Seating Capacity Expansion: {SeatingCapacityExpansion} | Reduced Capacity: {ReducedCapacity}";
    }

    /// <summary>
    /// MinValue dates count as unset; a missing club or nation does not make the entry invalid.
    /// </summary>
    internal override bool IsValid()
    {
        return StartDate != DateTime.MinValue && EndDate != DateTime.MinValue && Stadium != null;
    }
}
