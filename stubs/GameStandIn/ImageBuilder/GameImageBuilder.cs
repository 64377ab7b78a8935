// Part of the stand-in game (stubs/GameStandIn): lays out a save that the user describes in a
// plain data file, with the program's own tables and objects, where a version of the game keeps
// it (README, Game objects). Nothing in it is taken from the game.
using System.Globalization;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.GameObjects.Contracts;
using Norvatec.Framework.GameObjects.Relations.Enums;
using Norvatec.Framework.IO;
using Norvatec.Framework.Logging;

/// <summary>
/// Where a version reads the game: its class and, from the module base, its date, the pointer
/// that leads to the save id (+0x114) and its reference table.
/// </summary>
internal sealed record VersionLayout(Type Version, long DateAddress, long SaveIdAddress, long TableAddress)
{
    /// <summary>The first version that the loader tries on Windows and Linux.</summary>
    internal static readonly VersionLayout UpgradeStep2020 = new VersionLayout(typeof(UpgradeStep2020), 0x7376DA8, 0x7451970, 0x747CB30) { LinkAddress = 0x75E9C30 };

    /// <summary>The link to the game's current screen (the layout's LinkAddress); 0 for none.</summary>
    internal long LinkAddress { get; init; }

    /// <summary>
    /// The pointer to the game's transfers (the layout's OffsetAddress): in every Windows version
    /// 0x10 past the pointer that leads to the save id.
    /// </summary>
    internal long TransfersAddress { get; init; } = SaveIdAddress + 0x10;
}

/// <summary>
/// Builds the image from data lines, one object a line, fields separated by '|':
/// <c>date | 2024-08-03</c>, <c>save | id</c>, <c>nation | code | name</c>,
/// <c>competition | code | name | nation</c>, <c>club | code | name | competition | reputation</c>
/// (its team's, 0 when left out),
/// <c>player | first name | last name | nation | club | current ability | potential ability | height | born</c>,
/// <c>staff | first name | last name | nation | club | born | job</c> (the JobType the person holds at
/// the club, such as Chairman, ManagingDirector, DirectorOfFootball, Manager, Coach, Physio, Scout),
/// <c>gamer | first name | last name | nation | club | born</c> (a human manager of the club's team),
/// <c>official | first name | last name</c>,
/// <c>stadium | name | club | capacity</c> (the club's team plays there),
/// <c>national | nation | player's "first last" | ...</c> (the nation's team and its players),
/// <c>city | name | nation | person's "first last" | ...</c> (a city and the people born there),
/// <c>standing | competition | club | played | won | drawn | lost | scored | conceded | points</c>
/// (the next row of the table of the competition's league stage),
/// <c>prize | competition | amount | ...</c> (the stage's prize money by position),
/// <c>screen | club, or a person's "first last"</c> (what the game's current screen shows),
/// <c>language | first name | last name | language | how well (0 to 20)</c> (a language the person
/// speaks),
/// <c>transfer | first name | last name | to club | fee | date</c> (a player's confirmed move),
/// <c>injury | first name | last name | injury name | minimum days | extra days | start date</c> (a
/// player's current injury),
/// <c>relation | first name | last name | kind | club, nation or person</c> (a person's relation: a
/// RelationSubType name such as LikesClub, and a club or nation code or a person's "first last"),
/// dates as yyyy-mm-dd (a person's
/// date of birth may be left out). A line starting with '#' is a comment.
/// </summary>
internal sealed class GameImageBuilder
{
    internal static readonly Address ModuleBase = (Address)0x400000;

    private readonly VersionLayout layout;
    private readonly GameContext game;
    private readonly GameIdTable table;
    private readonly Dictionary<string, Address> types = new Dictionary<string, Address>();
    private readonly Dictionary<string, List<Address>> lists = new Dictionary<string, List<Address>>();
    private readonly Dictionary<string, Address> nations = new Dictionary<string, Address>();
    private readonly Dictionary<string, Address> competitions = new Dictionary<string, Address>();
    private readonly Dictionary<string, Address> teams = new Dictionary<string, Address>();
    private readonly Dictionary<string, (Player Player, Address Team)> players = new Dictionary<string, (Player, Address)>();
    private readonly Dictionary<string, Person> people = new Dictionary<string, Person>();
    private readonly Dictionary<string, Address> stages = new Dictionary<string, Address>();
    private readonly Dictionary<string, Address> languages = new Dictionary<string, Address>();
    private readonly List<Address> screen = new List<Address>();
    private int lastId;

    internal GameImageBuilder(VersionLayout layout)
    {
        this.layout = layout;
        Image = new SparseImage(ModuleBase);
        var version = (IPlatformContext)Activator.CreateInstance(layout.Version, Image, (IFmrteLogger)null);
        game = new GameContext(version, Image);
        table = version.Host.Context;
    }

    internal SparseImage Image { get; }

    internal GameImageBuilder Build(IEnumerable<string> lines)
    {
        foreach (string line in lines.Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith('#')))
        {
            string[] f = line.Split('|').Select(field => field.Trim()).ToArray();
            switch (f[0])
            {
                case "date":
                    Image.WriteDate(Date(f[1]), ModuleBase + layout.DateAddress);
                    break;
                case "save":
                    Address holder = Image.Allocate(0x200), id = Image.Allocate(4);
                    Image.WriteInt32(int.Parse(f[1]), id);
                    Image.WritePointer(holder, ModuleBase + layout.SaveIdAddress);
                    Image.WritePointer(id, holder + 0x114);
                    break;
                case "nation":
                    nations[f[1]] = Named("nation", 0x400, f[2], f[1]);
                    Image.WriteInt32(++lastId, nations[f[1]] + table.lql.cgv);
                    break;
                case "competition":
                    Address league = Record("competition", 0x400);
                    Image.WritePointer(Text(f[2]), league + FieldOffsets2.LeagueAddresses.Name);
                    Image.WritePointer(Text(f[1]), league + FieldOffsets2.LeagueAddresses.ShortName);
                    Image.WritePointer(nations[f[3]], league + FieldOffsets2.LeagueAddresses.NationAddress);
                    Image.WriteInt32(++lastId, league + FieldOffsets2.LeagueAddresses.ID);
                    competitions[f[1]] = league;
                    break;
                case "club":
                    Address club = Named("club", 0x1000, f[2], f[1]);
                    Address team = Record("team", 0x400);
                    new Team(team, game).ClubAddress = club;
                    Image.WritePointer(competitions[f[3]], team + table.Team.League);
                    Image.WriteInt32(++lastId, club + table.lql.cgv);
                    Image.WriteInt32(++lastId, team + table.TeamIds.ID);
                    new Club(club, game).Teams.AllocateNewObject(new Team(team, game), false);
                    // The club takes its competition's nation.
                    new Club(club, game).Nation = new Nation(Image.ReadPointer(competitions[f[3]] + FieldOffsets2.LeagueAddresses.NationAddress), game);
                    new Team(team, game).Reputation = short.Parse(f.ElementAtOrDefault(4) ?? "0");
                    teams[f[1]] = team;
                    break;
                case "player":
                    // The copy of the type that a valid player holds one lrh.dax step away lies
                    // before the record, clear of the person's fields.
                    Address record = Record("player", 0x1000, table.lrh.dax);
                    Image.WritePointer(Image.ReadPointer(record), record - table.lrh.dax);
                    var player = new Player(record, game) { CurrentAbility = short.Parse(f[5]), PotentialAbility = short.Parse(f[6]), Height = short.Parse(f[7]) };
                    Person(player, f, f.ElementAtOrDefault(8));
                    new Team(teams[f[4]], game).Players.AllocateNewObject(player, false);
                    players[f[1] + " " + f[2]] = (player, teams[f[4]]);
                    break;
                case "transfer":
                    // The offer and its date, tied by the transfer id; each holds the player's
                    // address plus the offset that its Player getter takes off again.
                    var (mover, seller) = players[f[1] + " " + f[2]];
                    Address info = Record("transfer", (uint)table.lsa.dqw), date = Record("transfer date", (uint)table.ltb.dqa);
                    int transferId = lists["transfer"].Count;
                    new TransferInfo(info, game) { TransferId = transferId, Status = TransferStage.CONTRACT_ACCEPTED, SellerTeam = new Team(seller, game), BuyerTeam = new Team(teams[f[3]], game) };
                    Image.WritePointer(mover.Address + table.Player_LongTermInjuryBuildOffsets.None, info + table.Transfers.PersonAddress);
                    Image.WriteByte((byte)TransferType.TransferOffer, info + table.Transfers.TransferType);
                    Image.WriteInt32(int.Parse(f[4]), info + table.Transfers.Value);
                    new Norvatec.Framework.GameObjects.Transfers.TransferDate(date, game) { TransferId = transferId, Date = Date(f[5]) };
                    Image.WritePointer(mover.Address + StaticOffsets.Players.PersonOffset, date + StaticOffsets.Transfers.Date.Person);
                    break;
                case "injury":
                    // The player's status (made as AddInjury makes one, room for both its lists)
                    // lists his injuries; each points to its kind of injury, which the loader
                    // lists from slot 14.
                    Player injured = players[f[1] + " " + f[2]].Player;
                    Address injuryKind = Record("injury", 0x100);
                    Image.WritePointer(Text(f[3]), injuryKind + table.injury.Name);
                    if (injured.PlayerStatus.Address == Address.Zero)
                    {
                        injured.PlayerStatus = new PlayerStatus(Image.Allocate(0x100), game);
                    }
                    var injury = new PlayerInjury(Image.Allocate(0x40), game) { Injury = new Injury(injuryKind, game), MinimumDays = short.Parse(f[4]), ExtraDays = short.Parse(f[5]), StartDate = Date(f[6]) };
                    injured.PlayerStatus.Injuries.AllocateNewObject(injury, false);
                    break;
                case "relation":
                    // Made as the program makes a relation of the kind, pointed at its object, then
                    // copied into the person's relations, which lie in his information record.
                    var subType = Enum.Parse<RelationSubType>(f[3]);
                    Relation relation = Relation.CreateRelation(subType, Image.Allocate((uint)table.RelationOffsets.Size), game).CreateSubTypeRelation(subType);
                    relation.ObjectAddress = relation.ObjectType switch
                    {
                        RelationObjectType.Club => new Team(teams[f[4]], game).ClubAddress,
                        RelationObjectType.ClubV2 => teams[f[4]],
                        RelationObjectType.Country => nations[f[4]],
                        RelationObjectType.Person => people[f[4]].RecordAddress,
                        _ => Address.Zero,
                    };
                    people[f[1] + " " + f[2]].Information.Relations.CloneObject(relation);
                    break;
                case "staff":
                    // The kind again where the person's part begins (lrr.dkr), where the loader
                    // reads a staff member's kind.
                    var staff = new Staff(Record("staff", 0x1000), game);
                    Image.WritePointer(Image.ReadPointer(staff.Address), staff.RecordAddress);
                    Person(staff, f, f.ElementAtOrDefault(5));
                    if (f.Length > 6)
                    {
                        Job(staff, Enum.Parse<JobType>(f[6]), teams[f[4]]);
                    }
                    break;
                case "gamer":
                    // The gamer's staff part lies lqe.cmt into its record and begins with its kind;
                    // his team points to him lqe.cmm into it (GameDataLoader2.FindGamers).
                    var gamer = new Gamer(Record("gamer", 0x1000, table.lqe.cmt) - table.lqe.cmt, game);
                    Person(gamer, f, f.ElementAtOrDefault(5));
                    Job(gamer, JobType.Manager, teams[f[4]]);
                    break;
                case "official":
                    var official = new Official(Record("official", 0x400), game) { FirstNameAddress = PersonName(f[1]), LastNameAddress = PersonName(f[2]) };
                    Image.WriteInt32(++lastId, official.PersonMemoryAddress + FieldOffsets2.lrb.cvh);
                    break;
                case "stadium":
                    Address stadium = Record("stadium", 0x400);
                    Image.WritePointer(Text(f[1]), stadium + table.lro.die);
                    Image.WriteInt32(++lastId, stadium + table.lro.dic);
                    // Every seat counted in each of its capacities, and no expansion.
                    int capacity = int.Parse(f[3]);
                    new Team(teams[f[2]], game).Stadium = new Stadium(stadium, game) { Capacity = capacity, SeatingCapacity = capacity, CapacityAllSeaterCompetitions = capacity, UsedCapacity = capacity, ExpansionCapacity = 0 };
                    break;
                case "city":
                    Address city = Record("city", 0x100);
                    Image.WritePointer(Text(f[1]), city + FieldOffsets2.CityOffsets.cityName);
                    Image.WritePointer(nations[f[2]], city + FieldOffsets2.CityOffsets.cityNationAddress);
                    Image.WriteInt32(++lastId, city + FieldOffsets2.CityOffsets.cityID);
                    foreach (string name in f.Skip(3))
                    {
                        people[name].CityOfBirth = new City(city, game);
                    }
                    break;
                case "national":
                    // The nation's team, with the players in its squad and it as their national team.
                    Address national = Record("national team", 0x400);
                    new Team(national, game).ClubAddress = nations[f[1]];
                    Image.WriteInt32(++lastId, national + table.TeamIds.ID);
                    new Nation(nations[f[1]], game).Teams.AllocateNewObject(new NationalTeam(national, game), false);
                    foreach (string name in f.Skip(2))
                    {
                        Player member = players[name].Player;
                        new Team(national, game).Players.AllocateNewObject(member, false);
                        member.NationalTeamAddress = national;
                    }
                    break;
                case "standing":
                    var row = new Standing(Image.Allocate(0x40), game) { TeamAddress = teams[f[2]], GamesPlayed = byte.Parse(f[3]), Wins = byte.Parse(f[4]), Draws = byte.Parse(f[5]), Lost = byte.Parse(f[6]), GoalsScored = byte.Parse(f[7]), GoalsAllowed = byte.Parse(f[8]), TotalPts = short.Parse(f[9]) };
                    var standings = new ObjectMemoryList<Standing>(Stage(f[1]) + table.lst.Standings, 0, game);
                    Image.WriteByte((byte)standings.Count, row.Address + FieldOffsets2.StandingLayout.Position);
                    standings.AllocateNewObject(row, false);
                    break;
                case "prize":
                    // The amounts, four bytes each, listed (first, end) lsx.cja into the prize money.
                    Address prizeMoney = Image.Allocate(0x40), amounts = Image.Allocate((uint)(4 * (f.Length - 2)));
                    for (int i = 2; i < f.Length; i++)
                    {
                        Image.WriteInt32(int.Parse(f[i]), amounts + 4 * (i - 2));
                    }
                    Image.WritePointer(amounts, prizeMoney + table.lsx.cja);
                    Image.WritePointer(amounts + 4 * (f.Length - 2), prizeMoney + table.lsx.cja + Image.PointerSize);
                    Image.WritePointer(prizeMoney, Stage(f[1]) + table.lst.cix);
                    break;
                case "language":
                    if (!languages.TryGetValue(f[3], out Address language))
                    {
                        languages[f[3]] = language = Record("language", 0x40);
                        Image.WritePointer(Text(f[3]), language + table.language.Name);
                    }
                    var spoken = new LanguageSpoken(Image.Allocate((uint)table.LanguageFields.EntrySize), game) { Language = new Language(language, game), Value = byte.Parse(f[4]) };
                    people[f[1] + " " + f[2]].Languages.AllocateNewObject(spoken, false);
                    break;
                case "screen":
                    screen.Add(teams.TryGetValue(f[1], out Address shown) ? new Team(shown, game).ClubAddress : people[f[1]].Address);
                    break;
                default:
                    throw new FormatException("Unknown line: " + line);
            }
        }

        // The reference table's slots: 0 nations, 1 cities, 2 players, 4 stadiums, 8 languages, 9 competitions, 11 teams,
        // 12 staff, 14 injuries, 15 clubs, 19 officials.
        foreach (var (kind, slot) in new[] { ("nation", 0), ("city", 1), ("player", 2), ("stadium", 4), ("language", 8), ("competition", 9), ("team", 11), ("staff", 12), ("injury", 14), ("club", 15), ("official", 19) })
        {
            Address entry = Image.Allocate(80);
            Image.WritePointer(entry, ModuleBase + layout.TableAddress + 12 + slot * Image.PointerSize);
            Image.WritePointer(List(lists.GetValueOrDefault(kind) ?? new List<Address>()), entry + 76);
        }

        // The game's current screen: the link points to the list of what it shows.
        if (layout.LinkAddress != 0)
        {
            Image.WritePointer(List(screen), ModuleBase + layout.LinkAddress);
        }

        // The transfers that the layout's OffsetAddress points to: the list of offers at +32 and
        // of their dates at +80 (the loader's Slot2 and Slot3).
        Address transfers = Image.Allocate(0x100);
        Image.WritePointer(transfers, ModuleBase + layout.TransfersAddress);
        Image.WritePointer(List(lists.GetValueOrDefault("transfer") ?? new List<Address>()), transfers + 32);
        Image.WritePointer(List(lists.GetValueOrDefault("transfer date") ?? new List<Address>()), transfers + 80);
        return this;
    }

    private static DateTime Date(string text) => DateTime.ParseExact(text, "yyyy-MM-dd", CultureInfo.InvariantCulture);

    /// <summary>
    /// Names, nation, date of birth, a contract with the club's team and an information record
    /// (where the person's relations lie).
    /// </summary>
    private void Person(Person person, string[] f, string born)
    {
        if (!string.IsNullOrEmpty(born))
        {
            person.Born = Date(born);
        }
        person.FirstNameAddress = PersonName(f[1]);
        person.LastNameAddress = PersonName(f[2]);
        person.Nation = new Nation(nations[f[3]], game);
        Address contract = Image.Allocate(BaseObject.Cc.CLASS_SIZE_NORMAL_CONTRACT);
        new FullContract(contract, game).TeamAddress = teams[f[4]];
        person.ContractAddress = contract;
        Image.WriteInt32(++lastId, person.RecordAddress + table.PersonFields.Id.Resolve(person));
        Image.WritePointer(Image.Allocate(0x100), person.RecordAddress + table.PersonFields.Information.Resolve(person));
        people[f[1] + " " + f[2]] = person;
    }

    /// <summary>
    /// The person's job at the club (his contract's job type), and where the club lists him: its
    /// managing directors (the chairman among them), director of football, the team's manager,
    /// coaches, physios or scouts.
    /// </summary>
    private void Job(Staff staff, JobType job, Address team)
    {
        staff.Contract.JobType = job;
        var club = new Club(new Team(team, game).ClubAddress, game);
        switch (job)
        {
            case JobType.Chairman or JobType.ManagingDirector or JobType.Director:
                if (club.ManDirectors.BaseAddress == Address.Zero)
                {
                    Image.WritePointer(Image.Allocate((uint)(3 * Image.PointerSize)), club.Address + table.lql.chg);
                }
                club.ManDirectors.AllocateNewObject(staff, false);
                break;
            case JobType.DirectorOfFootball:
                club.DirectorOfFootball = staff;
                break;
            case JobType.Manager:
                new Team(team, game).Manager = staff;
                break;
            case JobType.Coach:
                club.Coaches.AllocateNewObject(staff, false);
                break;
            case JobType.Physio:
                club.Physio.AllocateNewObject(staff, false);
                break;
            case JobType.Scout:
                club.Scouts.AllocateNewObject(staff, false);
                break;
        }
    }

    /// <summary>
    /// The competition's league stage, made with its rules on first use: the rules list it, and
    /// its type points (one pointer before it) to the class's description, named LEAGUE_STAGE, as
    /// the stage factory reads it.
    /// </summary>
    private Address Stage(string competition)
    {
        if (!stages.TryGetValue(competition, out Address stage))
        {
            Address rules = Image.Allocate(0x100), vtable = Image.Allocate(32) + Image.PointerSize;
            Address locator = Image.Allocate(32), descriptor = Image.Allocate(64);
            Image.WriteBytes(System.Text.Encoding.ASCII.GetBytes("class LEAGUE_STAGE\0"), descriptor + 2 * Image.PointerSize);
            Image.WritePointer(locator, vtable - Image.PointerSize);
            Image.WritePointer(descriptor, locator + 12);
            stages[competition] = stage = Image.Allocate(0x100);
            Image.WritePointer(vtable, stage);
            new CompetitionRules(rules, game).Stages.AllocateNewObject(game.StageInstances.GetInstance(stage), false);
            Image.WritePointer(rules, competitions[competition] + FieldOffsets2.LeagueAddresses.Rules);
        }
        return stage;
    }

    /// <summary>A record of the kind: its first field points to the kind's type object.</summary>
    private Address Record(string kind, uint size, int before = 0)
    {
        if (!types.TryGetValue(kind, out Address type))
        {
            types[kind] = type = Image.Allocate(16);
        }
        Address record = Image.Allocate(size + (uint)before) + before;
        Image.WritePointer(type, record);
        if (!lists.ContainsKey(kind))
        {
            lists[kind] = new List<Address>();
        }
        lists[kind].Add(record);
        return record;
    }

    private Address Named(string kind, uint size, string name, string shortName)
    {
        Address record = Record(kind, size);
        Image.WritePointer(Text(name), record + table.lql.cgy);
        Image.WritePointer(Text(shortName), record + table.lql.cgz);
        return record;
    }

    private Address PersonName(string name)
    {
        Address record = Image.Allocate(32);
        Image.WritePointer(Text(name), record + table.PersonNameFields.Name);
        return record;
    }

    private Address Text(string text)
    {
        byte[] bytes = System.Text.Encoding.UTF8.GetBytes(text + "\0");
        Address address = Image.Allocate((uint)bytes.Length);
        Image.WriteBytes(bytes, address);
        return address;
    }

    /// <summary>A list: its header (first element, end, end of room), then the pointers.</summary>
    private Address List(List<Address> items)
    {
        int size = Image.PointerSize;
        Address first = Image.Allocate((uint)Math.Max(size, items.Count * size));
        for (int i = 0; i < items.Count; i++)
        {
            Image.WritePointer(items[i], first + i * size);
        }
        Address header = Image.Allocate((uint)(3 * size));
        Image.WritePointer(first, header);
        Image.WritePointer(first + items.Count * size, header + size);
        Image.WritePointer(first + items.Count * size, header + 2 * size);
        return header;
    }
}
