using System;
using System.Collections.Generic;
using Norvatec.Framework.GameObjects;
using TransferDate = Norvatec.Framework.GameObjects.Transfers.TransferDate;
using Norvatec.Framework.IO;

/// <summary>
/// The loaded game as the game objects, loaders and view models see it: the memory it is read
/// through, the game version's context, the game's date and the lists of its objects. The
/// short names are the ones the loaders fill; the readable ones are the same lists.
/// </summary>
internal partial interface IGameEntity
{
    MemoryAccessor Status { get; }

    MemoryAccessor mey { get; }

    IPlatformContext Context { get; }

    IPlatformContext mes { get; }

    IPlatformContext Game { get; }

    /// <summary>The save game's id.</summary>
    int Depth { get; }

    /// <summary>The save game's name.</summary>
    string Label { get; }

    DateTime Timestamp { get; }

    DateTime CurrentDate { get; }

    bool HasChanged();

    bool IsInvalidOrChanged();

    List<Player> mez { get; set; }
    List<Club> mfa { get; set; }
    List<Team> mfb { get; set; }
    List<Staff> mfc { get; set; }
    List<Staff> mfd { get; set; }
    List<PlayerStaff> mfe { get; set; }
    ObjectMemoryList<TransferInfo> mff { get; set; }
    ObjectMemoryList<TransferDate> mfg { get; set; }
    List<Retire> mfh { get; set; }
    ObjectMemoryList<WageContribution> mfi { get; set; }
    ObjectMemoryList<Affiliation> mfj { get; set; }
    List<StadiumUpgradeSchedule> mfl { get; set; }
    List<Stadium> mfm { get; set; }
    List<Official> mfn { get; set; }
    List<Agent> mfo { get; set; }
    List<Training> mfp { get; set; }
    List<Award> mfq { get; set; }
    List<League> mfr { get; set; }
    List<Nation> mfs { get; set; }
    List<Continent> mft { get; set; }
    List<City> mfu { get; set; }
    List<Language> mfv { get; set; }
    List<GameCurrency> mfw { get; set; }
    List<Weather> mfx { get; set; }
    List<MediaSource> mfy { get; set; }
    List<Injury> mfz { get; set; }
    List<Agreement> mga { get; set; }
    List<LocalRegion> mgb { get; set; }
    Dictionary<int, Address> mgc { get; set; }
    List<Stage> mge { get; set; }
    List<Contact> mfk { get; set; }
    List<Norvatec.Framework.Scouting.PlayerRating> mgd { get; set; }
    List<Region> mgf { get; set; }
    List<StadiumCapacityChange> mgj { get; set; }
    List<StadiumMove> mgk { get; set; }

    List<Player> Players { get; }
    List<Club> Clubs { get; }
    List<Team> Teams { get; }
    List<Staff> Staff { get; }
    List<Staff> Staffs { get; }
    List<Staff> StaffMembers { get; }
    List<Staff> Humans { get; }
    List<Staff> Gamers { get; }
    ObjectMemoryList<TransferInfo> TransferInfos { get; }
    ObjectMemoryList<TransferInfo> TransferInfoes { get; }
    ObjectMemoryList<TransferDate> TransferDates { get; }
    ObjectMemoryList<TransferInfo> TransferInfo { get; }
    ObjectMemoryList<TransferDate> TransferDate { get; }
    List<Player> PlayerCollection { get; }
    List<Retire> Retirements { get; }
    List<Stadium> Stadiums { get; }
    List<StadiumMove> StadiumMoves { get; }
    List<League> Competitions { get; }
    List<League> Divisions { get; }
    List<Nation> Nations { get; }
    List<Weather> Weathers { get; }

    /// <summary>The objects that the game's current screen shows.</summary>
    List<BaseObject> Children { get; }

    /// <summary>The human manager being played, or null.</summary>
    Gamer CurrentGamer { get; }
}

/// <summary>
/// The loaded game as its loader builds it; the same members as IGameEntity.
/// </summary>
internal interface IGameDatabase : IGameEntity
{
}
