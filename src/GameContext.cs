using System;
using System.Collections.Generic;
using Norvatec.Framework.GameObjects;
using TransferDate = Norvatec.Framework.GameObjects.Transfers.TransferDate;
using Norvatec.Framework.IO;

/// <summary>
/// The program's game context: the memory of the running game, the game version's context and
/// the lists of the game's objects, which the loaders fill. The older objects take it as
/// IGameEntity, the newer ones as GameContext.
/// </summary>
internal partial class GameContext : IGameEntity
{
    private int loadedDepth;

    internal GameContext(IPlatformContext context, MemoryAccessor memory)
    {
        Context = context;
        Status = memory;
        loadedDepth = Depth;
    }

    public MemoryAccessor Status { get; }

    public MemoryAccessor mey => Status;

    public IPlatformContext Context { get; }

    public IPlatformContext mes => Context;

    public IPlatformContext Game => Context;

    public int Depth => Context?.GetSaveGameId() ?? -1;

    public string Label => Context?.PrimaryName;

    /// <summary>
    /// The date in the game, as the game version reads it; the start of time when it cannot.
    /// </summary>
    public virtual DateTime InGameDate => Context?.GetGameDate() ?? DateTime.MinValue;

    /// <summary>
    /// The season the game is in: the year of its date.
    /// </summary>
    public virtual int CurrentSeason => InGameDate.Year;

    public DateTime Timestamp => InGameDate;

    public DateTime CurrentDate => InGameDate;

    public virtual bool IsReady()
    {
        return Context != null && Context.IsSupported() && Context.IsRunning2();
    }

    /// <summary>
    /// True when the game has loaded another save since this context was made.
    /// </summary>
    public bool HasChanged()
    {
        return Depth != loadedDepth;
    }

    public bool IsInvalidOrChanged()
    {
        return !IsReady() || HasChanged();
    }

    public List<Player> mez { get; set; } = new List<Player>();
    public List<Club> mfa { get; set; } = new List<Club>();
    public List<Team> mfb { get; set; } = new List<Team>();
    public List<Staff> mfc { get; set; } = new List<Staff>();
    public List<Staff> mfd { get; set; } = new List<Staff>();
    public List<PlayerStaff> mfe { get; set; } = new List<PlayerStaff>();
    public ObjectMemoryList<TransferInfo> mff { get; set; }
    public ObjectMemoryList<TransferDate> mfg { get; set; }
    public List<Retire> mfh { get; set; } = new List<Retire>();
    public ObjectMemoryList<WageContribution> mfi { get; set; }
    public ObjectMemoryList<Affiliation> mfj { get; set; }
    public List<StadiumUpgradeSchedule> mfl { get; set; } = new List<StadiumUpgradeSchedule>();
    public List<Stadium> mfm { get; set; } = new List<Stadium>();
    public List<Official> mfn { get; set; } = new List<Official>();
    public List<Agent> mfo { get; set; } = new List<Agent>();
    public List<Training> mfp { get; set; } = new List<Training>();
    public List<Award> mfq { get; set; } = new List<Award>();
    public List<League> mfr { get; set; } = new List<League>();
    public List<Nation> mfs { get; set; } = new List<Nation>();
    public List<Continent> mft { get; set; } = new List<Continent>();
    public List<City> mfu { get; set; } = new List<City>();
    public List<Language> mfv { get; set; } = new List<Language>();
    public List<GameCurrency> mfw { get; set; } = new List<GameCurrency>();
    public List<Weather> mfx { get; set; } = new List<Weather>();
    public List<MediaSource> mfy { get; set; } = new List<MediaSource>();
    public List<Injury> mfz { get; set; } = new List<Injury>();
    public List<Agreement> mga { get; set; } = new List<Agreement>();
    public List<LocalRegion> mgb { get; set; } = new List<LocalRegion>();
    public Dictionary<int, Address> mgc { get; set; } = new Dictionary<int, Address>();
    public List<Stage> mge { get; set; } = new List<Stage>();
    public List<Contact> mfk { get; set; } = new List<Contact>();
    public List<Norvatec.Framework.Scouting.PlayerRating> mgd { get; set; } = new List<Norvatec.Framework.Scouting.PlayerRating>();
    public List<Region> mgf { get; set; } = new List<Region>();
    public List<StadiumCapacityChange> mgj { get; set; } = new List<StadiumCapacityChange>();
    public List<StadiumMove> mgk { get; set; } = new List<StadiumMove>();

    public List<Player> Players => mez;
    public List<Club> Clubs => mfa;
    public List<Team> Teams => mfb;
    public List<Staff> Staff => mfc;
    public List<Staff> Staffs => mfc;
    public List<Staff> StaffMembers => mfc;
    public List<Staff> Humans => mfd;
    public List<Staff> Gamers => mfd;
    public ObjectMemoryList<TransferInfo> TransferInfos => mff;
    public ObjectMemoryList<TransferInfo> TransferInfoes => mff;
    public ObjectMemoryList<TransferDate> TransferDates => mfg;
    public List<Retire> Retirements => mfh;
    public List<Stadium> Stadiums => mfm;
    public List<StadiumMove> StadiumMoves => mgk;
    public List<League> Competitions => mfr;
    public List<League> Divisions => mfr;
    public List<Nation> Nations => mfs;
    public List<Weather> Weathers => mfx;
}

/// <summary>
/// The game context as the loader builds it for an opened game.
/// </summary>
internal abstract class GameDatabase : GameContext
{
    protected GameDatabase(IPlatformContext context, MemoryAccessor memory) : base(context, memory)
    {
    }
}
