using System;
using System.Collections.Generic;
using System.Linq;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;

/// <summary>
/// The fast path: the game's reference table holds, slot by slot, a pointer to each list of its
/// objects (AttributeRecordLoader.BuildReferenceTable makes a handle for each slot). The handles
/// stand for the lists as follows: First players, Second staff, Third player-staff, Fourth clubs,
/// Fifth agents, Sixth nations, Seventh continents, Eighth teams, Ninth stadiums, Tenth cities,
/// Eleventh competitions, Thirteenth officials, Fourteenth languages, Fifteenth currencies,
/// Sixteenth awards, Seventeenth media sources, Eighteenth stadium upgrades, Nineteenth weathers,
/// Twentieth injuries, Twenty-first agreements, Twenty-second local regions and Twenty-third
/// stages. No slot holds the gamers (FindGamers).
/// </summary>
internal partial class ReferenceTable
{
    /// <summary>
    /// Takes the path when the players' list holds a valid player; the people are then read, and
    /// the path holds when players and clubs were found.
    /// </summary>
    public override bool TryApply(IAddressIndex addressIndex, IGameEntity entity)
    {
        if (!Bind(addressIndex, entity) || FirstHandle == null)
        {
            return false;
        }
        Player first = LoadObjects<Player>(FirstHandle).FirstOrDefault();
        if (first == null || !first.IsValid())
        {
            return false;
        }
        Release();
        return club.mez.Count > 0 && club.mfa.Count > 0;
    }

    /// <summary>The people, the clubs and their teams, each kept when valid.</summary>
    private void gst()
    {
        PredicateHolder.PlayerFilter ??= PredicateHolder.Instance.IsActive;
        PredicateHolder.StaffFilter ??= PredicateHolder.Instance.IsActive;
        PredicateHolder.ClubFilter ??= PredicateHolder.Instance.IsActive;
        PredicateHolder.TeamFilter ??= PredicateHolder.Instance.IsActive;

        List<Player> players = LoadObjects<Player>(FirstHandle).Where(PredicateHolder.PlayerFilter).ToList();
        List<Staff> staff = LoadObjects<Staff>(SecondHandle).Where(PredicateHolder.StaffFilter).ToList();
        List<PlayerStaff> playerStaff = LoadObjects<PlayerStaff>(ThirdHandle).Where(PredicateHolder.PlayerFilter).Cast<PlayerStaff>().ToList();
        club.mfa = LoadObjects<Club>(FourthHandle).Where(PredicateHolder.ClubFilter).ToList();
        club.mfb = LoadObjects<Team>(EighthHandle).Where(PredicateHolder.TeamFilter).ToList();
        dataBundle.bib.mnl = TypeOf(players);
        dataBundle.bib.mnm = TypeOf(staff);
        dataBundle.bib.mnn = TypeOf(playerStaff);
        List<Gamer> gamers = FindGamers();
        dataBundle.bib.mno = TypeOf(gamers);
        // A reload that finds no players keeps the ones read before.
        if (players.Count > 0)
        {
            club.mez = players.Concat(playerStaff).ToList();
            club.mfc = staff;
            club.mfe = playerStaff;
            club.mfd = gamers.Cast<Staff>().ToList();
        }
        dataBundle.bid.mnh = TypeOf(club.mfa);
        dataBundle.bic.mnh = TypeOf(club.mfb);
    }

    /// <summary>
    /// The human managers, whom no slot of the table lists: as the pointer-map path finds them
    /// (GameDataLoader2.FindGamers), a team's manager whose record is of neither the staff's nor
    /// the player-staff's kind is a gamer, whose record lies lqe.cmm below the team's pointer and
    /// whose staff part holds a kind.
    /// </summary>
    private List<Gamer> FindGamers()
    {
        int cmm = club.Context.lps.bia.lqe.cmm;
        return club.mfb.Select(team => team.ManagerAddress).Where(manager => manager != Address.Zero).Distinct()
            .Where(manager => new Staff(manager, club).ReadStoredValue() is int kind && !(kind > 0 && (kind == dataBundle.bib.mnm || kind == dataBundle.bib.mnn)))
            .Select(manager => new Gamer(manager - cmm, club))
            .Where(gamer => gamer.IsValid() && gamer.ReadStoredValue() > 0).ToList();
    }

    /// <summary>
    /// The other lists. The officials and agents are people; any other list whose objects are of a
    /// people's type is not what its slot should hold, and stays empty.
    /// </summary>
    private void gss()
    {
        List<Official> officials = LoadObjects<Official>(ThirteenthHandle);
        List<Agent> agents = LoadObjects<Agent>(FifthHandle);
        dataBundle.bib.mnp = TypeOf(officials);
        dataBundle.bib.mnk = TypeOf(agents);
        club.mfn = officials;
        club.mfo = agents;
        club.mfs = Others<Nation>(SixthHandle, dataBundle.bie);
        club.mft = Others<Continent>(SeventhHandle, dataBundle.bif);
        club.mfm = Others<Stadium>(NinthHandle, dataBundle.big);
        club.mfu = Others<City>(TenthHandle, dataBundle.bin);
        club.mfr = Others<League>(EleventhHandle, dataBundle.bip);
        club.mfv = Others<Language>(FourteenthHandle, dataBundle.bim);
        club.mfw = Others<GameCurrency>(FifteenthHandle, dataBundle.biq);
        club.mfq = Others<Award>(SixteenthHandle, dataBundle.bik);
        club.mfy = Others<MediaSource>(SeventeenthHandle, dataBundle.bii);
        club.mfl = Others<StadiumUpgradeSchedule>(EighteenthHandle, null);
        club.mfx = Others<Weather>(NineteenthHandle, dataBundle.bih);
        club.mfz = Others<Injury>(TwentiethHandle, dataBundle.bij);
        club.mga = Others<Agreement>(TwentyFirstHandle, dataBundle.bio);
        club.mgb = Others<LocalRegion>(TwentySecondHandle, dataBundle.bil);
        club.mge = Others<Stage>(TwentyThirdHandle, dataBundle.bir);
    }

    private List<T0> Others<T0>(IndexedAddress handle, TypeObjectIds ids) where T0 : BaseObject
    {
        List<T0> objects = LoadObjects<T0>(handle);
        int type = TypeOf(objects);
        if (IsReservedId(type))
        {
            return new List<T0>();
        }
        if (ids != null)
        {
            ids.mnh = type;
        }
        return objects;
    }

    /// <summary>The type object of a list's objects, from its first one; 0 for none.</summary>
    private static int TypeOf<T0>(IEnumerable<T0> objects) where T0 : BaseObject
    {
        return objects.FirstOrDefault()?.ReadStoredValue() ?? 0;
    }
}
