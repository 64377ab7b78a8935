/*
 * Fills the club's object lists from stored addresses. Each loader gets a positive seed value,
 * either read from a sample object already loaded or found by FindSignature among grouped byte
 * spans in the context. It writes that seed into a dataBundle slot and hands it to LoadObjects,
 * which expands it into entities. Release fills the player and staff lists. Reset draws its
 * samples from club.mez, club.mfb and club.mfs, so those lists must already be filled when it
 * runs. A seed that stays 0 yields an empty list.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;
using System;
using System.Collections.Generic;
using System.Linq;

internal partial class GameDataLoader2 : ClubDataLoader, IGameRuleChecker
{
  /// <summary>
  /// Assigned from the context at the start of Release, before any people lists are loaded.
  /// </summary>
  private IDictionary<Address, LinkedList<Address>> addressGroups;

  /// <summary>
  /// Source of the signature keys passed to FindSignature and of the negative offsets passed to
  /// LoadObjects; it is read through the club context on each access.
  /// </summary>
  private GameIdTable IdTable => club.Context.lps.bia;

  public override void Reset()
  {
    try
    {
      FrameworkLog.GameLoaderLogger.Debug("Start slowest loading Remaining Data");
      // Requiring languages and an injury lets one player seed both LoadLanguages and
      // LoadInjuries. Each loader runs its own search when its sample is null or lacks the needed
      // link.
      Player player = club.mez.FirstOrDefault((Func<Player, bool>) (a => a.Languages.Count > 0 && a.IsInjured));
      Team team = club.mfb.FirstOrDefault((Func<Team, bool>) (a => a.Stadium != null && a.Stadium.Address != (Address) 0 && a.League != null));
      Nation nation = club.mfs.FirstOrDefault((Func<Nation, bool>) (a => a.Agreements.Count > 0));
      this.LoadLanguages(player);
      this.LoadCities(player);
      this.LoadStadiums(team);
      this.LoadCurrencies();
      this.LoadAwards();
      this.LoadMediaSources();
      this.LoadWeather();
      this.LoadLocalRegions();
      this.LoadOfficials();
      this.LoadStages();
      this.LoadLeagues(team);
      this.LoadAgreements(nation);
      this.LoadInjuries(player);
      this.LoadRegions();
      FrameworkLog.GameLoaderLogger.Debug("Slowest loading Remaining Data finished");
      // The base reset runs only if every loader above returned normally; an exception skips it
      // and is only logged.
      base.Reset();
    }
    catch (System.Exception ex)
    {
      FrameworkLog.GameLoaderLogger.Error(ex);
    }
  }

  public override void Release()
  {
    IDictionary<Address, LinkedList<Address>> dictionary = context.__naa3e8bf7aee1c6e1961c339f();
    this.addressGroups = dictionary;
    // Each list replaces the club's list only when non-empty, so an empty lookup keeps the earlier
    // list. The offset is added to every address, so entries are built that many bytes below each
    // listed address.
    List<Player> list = this.LoadObjects<Player>(dataBundle.bib.mnl, -(int) IdTable.lrh.dau);
    if (list != null && list.Count > 0)
      club.mez = list;
    List<Staff> first = this.LoadObjects<Staff>(dataBundle.bib.mnm, -(int) IdTable.lrr.dkr);
    if (first != null && first.Count > 0)
      club.mfc = first;
    List<PlayerStaff> second = this.LoadObjects<PlayerStaff>(dataBundle.bib.mnn, -IdTable.lri.ddi);
    // Without player-staff entries the method ends here, and the player list is neither merged nor
    // re-sorted.
    if (second == null || second.Count <= 0)
      return;
    club.mfe = second;
    club.mez.AddRange((IEnumerable<Player>) club.mfe);
    // Player-staff entries are appended to the players, so the same object can appear twice. The
    // comparer drops repeats, and ordering by Address keeps the list in address order.
    club.mez = club.mez.Distinct<Player>((IEqualityComparer<Player>) new BaseObjectComparer()).OrderBy<Player, Address>((Func<Player, Address>) (a => a.Address)).ToList<Player>();
  }

  private void LoadInjuries(Player a)
  {
    // Falls back to any injured player when the sample is missing or no longer injured.
    if (a == null || !a.IsInjured)
      a = club.mez.FirstOrDefault<Player>((Func<Player, bool>) (p => p.IsInjured));
    PlayerInjury playerInjury = a?.PlayerInjury;
    if (playerInjury == null)
      return;
    // The stored value of the injury becomes the seed for the injury list and stays in the bundle
    // slot.
    dataBundle.bij.mnh = playerInjury.Injury.ReadStoredValue();
    club.mfz = this.LoadObjects<Injury>(dataBundle.bij.mnh);
  }

  private void LoadAgreements(Nation a)
  {
    if (a == null || a.Agreements.Count <= 0)
      a = club.mfs.FirstOrDefault<Nation>((Func<Nation, bool>) (n => n.Agreements.Count > 0));
    NationAgreement nationAgreement = a?.Agreements.FirstOrDefault<NationAgreement>();
    if (nationAgreement == null)
      return;
    dataBundle.bio.mnh = nationAgreement.Agreement.ReadStoredValue();
    club.mga = this.LoadObjects<Agreement>(dataBundle.bio.mnh);
  }

  private void LoadLeagues(Team a)
  {
    // A sample team without a league is replaced by the first team that has one.
    if (a == null || a.League == null)
      a = club.mfb.FirstOrDefault<Team>((Func<Team, bool>) (t => t.League != null));
    League league = a?.League;
    if (league == null)
      return;
    dataBundle.bip.mnh = league.ReadStoredValue();
    club.mfr = this.LoadObjects<League>(dataBundle.bip.mnh);
  }

  private void LoadCurrencies()
  {
    // Only address groups holding 110 to 150 entries, both bounds inclusive, count as currency
    // candidates.
    dataBundle.biq.mnh = this.FindSignature<GameCurrency>((int) IdTable.lqp.cma, 0, new int?(110), new int?(150));
    club.mfw = this.LoadObjects<GameCurrency>(dataBundle.biq.mnh);
  }

  private void LoadAwards()
  {
    dataBundle.bik.mnh = this.FindSignature<Award>((int) IdTable.lqj.cfr, 0, new int?(100), new int?());
    club.mfq = this.LoadObjects<Award>(dataBundle.bik.mnh);
  }

  private void LoadMediaSources()
  {
    dataBundle.bii.mnh = this.FindSignature<MediaSource>((int) IdTable.lqz.crw, 0, new int?(110), new int?());
    club.mfy = this.LoadObjects<MediaSource>(dataBundle.bii.mnh);
  }

  private void LoadWeather()
  {
    dataBundle.bih.mnh = this.FindSignature<Weather>((int) IdTable.lsc.dse, 0, new int?(100), new int?());
    club.mfx = this.LoadObjects<Weather>(dataBundle.bih.mnh);
  }

  private void LoadLocalRegions()
  {
    dataBundle.bil.mnh = this.FindSignature<LocalRegion>((int) IdTable.lqx.cra, 0, new int?(100), new int?());
    club.mgb = this.LoadObjects<LocalRegion>(dataBundle.bil.mnh);
  }

  private void LoadOfficials()
  {
    // The same negative offset is used when FindSignature checks candidates and when LoadObjects
    // builds them, so both read objects at identical addresses.
    dataBundle.bib.mnp = this.FindSignature<Official>((int) IdTable.lrb.cvw, -(int) IdTable.lrb.cvc, new int?(100), new int?());
    club.mfn = this.LoadObjects<Official>(dataBundle.bib.mnp, -(int) IdTable.lrb.cvc);
  }

  private void LoadStages()
  {
    // A lower bound of 0 filters nothing here; only groups above 400 entries are rejected.
    dataBundle.bir.mnh = this.FindSignature<Stage>((int) IdTable.lsm.dnt, 0, new int?(0), new int?(400));
    club.mge = this.LoadObjects<Stage>(dataBundle.bir.mnh);
  }

  private void LoadRegions()
  {
    dataBundle.bis.mnh = this.FindSignature<Region>(IdTable.ltc.dfy, 0, new int?(0), new int?(25));
    club.mgf = this.LoadObjects<Region>(dataBundle.bis.mnh);
  }

  private void LoadLanguages(Player a)
  {
    // The fallback runs only for a null sample. A sample with no languages gives seed 0 below, so
    // LoadObjects returns an empty list that still replaces the club's list.
    if (a == null)
    {
      Player player = club.mez.Find((Predicate<Player>) (a1 => a1.Languages.Count > 0));
      if (player != null)
        a = player;
    }
    if (a == null)
      return;
    LanguageSpoken languageSpoken = a.Languages.FirstOrDefault<LanguageSpoken>();
    dataBundle.bim.mnh = languageSpoken != null ? languageSpoken.Language.ReadStoredValue() : 0;
    club.mfv = this.LoadObjects<Language>(dataBundle.bim.mnh);
  }

  private void LoadCities(Player a)
  {
    if (a == null || a.CityOfBirth == null)
    {
      Player player = club.mez.Find((Predicate<Player>) (a1 => a1.CityOfBirth != null));
      if (player != null)
        a = player;
    }
    City cityOfBirth = a?.CityOfBirth;
    if (cityOfBirth == null)
      return;
    dataBundle.bin.mnh = cityOfBirth.ReadStoredValue();
    club.mfu = this.LoadObjects<City>(dataBundle.bin.mnh);
  }

  private void LoadStadiums(Team a)
  {
    // A passed team whose stadium address is 0 is still used; only the fallback search demands a
    // nonzero address.
    if (a == null || a.Stadium == null)
      a = club.mfb.FirstOrDefault<Team>((Func<Team, bool>) (t => t.Stadium != null && t.Stadium.Address != (Address) 0));
    Stadium stadium = a?.Stadium;
    if (stadium == null)
      return;
    dataBundle.big.mnh = stadium.ReadStoredValue();
    club.mfm = this.LoadObjects<Stadium>(dataBundle.big.mnh);
  }

  private bool LoadPeople()
  {
    // If the seeds are missing, gpc is tried once and the check repeats; the method returns false
    // if they are still missing.
    if (!this.HasPeopleIds())
      this.gpc();
    if (!this.HasPeopleIds())
      return false;
    club.mez = this.LoadObjects<Player>(dataBundle.bib.mnl, -(int) IdTable.lrh.dau);
    club.mfc = this.LoadObjects<Staff>(dataBundle.bib.mnm, -(int) IdTable.lrr.dkr);
    club.mfe = this.LoadObjects<PlayerStaff>(dataBundle.bib.mnn, -IdTable.lri.ddi);
    // Unlike Release, the merged player list is neither de-duplicated nor sorted here.
    if (club.mfe != null && club.mfe.Count > 0)
      club.mez.AddRange((IEnumerable<Player>) club.mfe);
    club.mfa = this.LoadObjects<Club>(dataBundle.bid.mnh);
    // True only when players, staff and clubs are all non-empty.
    return club.mez.Any<Player>() && club.mfc.Any<Staff>() && club.mfa.Any<Club>();
  }

  private void FindGamers()
  {
    // Scanning runs only when a team list exists and no current entry in club.mfd fails IsValid.
    // An empty list passes this check.
    if (club.mfb != null && club.mfd.Count<Staff>((Func<Staff, bool>) (a => !a.IsValid())) <= 0)
    {
      FrameworkLog.GameLoaderLogger.Debug("Finding gamers..");
      using (List<Team>.Enumerator enumerator = club.mfb.GetEnumerator())
      {
        while (enumerator.MoveNext())
        {
          Address managerAddress = enumerator.Current.ManagerAddress;
          if (managerAddress != (Address) 0)
          {
            int storedValue = new Staff(managerAddress, club).ReadStoredValue();
            // A manager whose stored value equals the staff or player-staff seed belongs to those
            // lists and is skipped.
            if (storedValue > 0 && (storedValue == dataBundle.bib.mnm || storedValue == dataBundle.bib.mnn))
              continue;
            // The gamer record is taken to lie cmm bytes below the manager address. The first
            // valid one with a positive status value sets the seed and stops the scan.
            Gamer gamer = new Gamer(managerAddress - (long) IdTable.lqe.cmm, club);
            int num = club.Status.dzl(gamer.RecordAddress);
            if (gamer.IsValid() && num > 0)
            {
              FrameworkLog.GameLoaderLogger.Debug("Gamer '" + gamer.DisplayedName + "' was found on team '" + enumerator.Current.Club.Name + "'");
              dataBundle.bib.mno = num;
              break;
            }
          }
        }
      }
    }
    // Runs even when the scan found nothing. The seed already in the bundle decides the list, and
    // a seed of 0 gives an empty list.
    club.mfd = this.LoadObjects<Gamer>(dataBundle.bib.mno, -IdTable.lqe.cmt).ToList<Staff>();
  }

  private void FindGamersAlternative()
  {
    int mno = dataBundle.bib.mno;
    // Does nothing when a gamer seed already exists.
    if (mno > 0)
      return;
    FrameworkLog.GameLoaderLogger.Debug("Gamer(s) needs to be detected using an alternative method..");
    using (List<Address>.Enumerator enumerator = context.__n14714a80a7af71acc31a5803(6).GetEnumerator())
    {
      while (enumerator.MoveNext())
      {
        Address current = enumerator.Current;
        // Here the candidate is checked at the address minus cmt, the same offset LoadObjects
        // applies below, not at cmm as in FindGamers.
        if (new Gamer(current - (long) IdTable.lqe.cmt, club).IsValid())
        {
          int num = club.Status.dzl(current);
          dataBundle.bib.mno = num;
          FrameworkLog.GameLoaderLogger.Debug("Gamer(s) were detected using an alternative method..");
          club.mfd = this.LoadObjects<Gamer>(dataBundle.bib.mno, -IdTable.lqe.cmt).ToList<Staff>();
          return;
        }
      }
    }
    FrameworkLog.GameLoaderLogger.Debug("No Gamer(s) were detected using the alternative method..");
  }

  private void LoadTeams()
  {
    FrameworkLog.GameLoaderLogger.Debug("Loading teams...");
    // Without a team seed, the first team of the first club that has teams supplies one.
    if (dataBundle.bic.mnh == 0 && club.mfa.Count > 0)
    {
      Team team = club.mfa.FirstOrDefault<Club>((Func<Club, bool>) (a => a.Teams != null && a.Teams.Count > 0))?.Teams.FirstOrDefault<Team>();
      if (team != null)
        dataBundle.bic.mnh = team.ReadStoredValue();
    }
    club.mfb = this.LoadObjects<Team>(dataBundle.bic.mnh);
    FrameworkLog.GameLoaderLogger.Debug("Teams loaded: " + (object) club.mfb.Count);
    if (club.mfa == null || club.mfa.Count <= 0)
      return;
    List<Team> teamList = new List<Team>();
    foreach (Club item in club.mfa)
    {
      ObjectMemoryList<Team> teams = item.Teams;
      if (teams != null)
        teamList.AddRange((IEnumerable<Team>) teams);
    }
    // Teams reachable through clubs are merged in, and repeats are dropped without re-sorting.
    club.mfb.AddRange((IEnumerable<Team>) teamList);
    club.mfb = club.mfb.Distinct<Team>((IEqualityComparer<Team>) new BaseObjectComparer()).ToList<Team>();
  }

  private void LoadNations(Player a)
  {
    // The sample is consulted only while no nation seed is set, so an existing seed is never
    // overwritten.
    if (a != null && dataBundle.bie.mnh <= 0)
      dataBundle.bie.mnh = a.Nation.ReadStoredValue();
    club.mfs = this.LoadObjects<Nation>(dataBundle.bie.mnh);
  }

  private void LoadContinents(Player a)
  {
    if (a != null && dataBundle.bif.mnh <= 0)
      dataBundle.bif.mnh = a.Nation.Continent.ReadStoredValue();
    club.mft = this.LoadObjects<Continent>(dataBundle.bif.mnh);
  }

  private List<T0> LoadObjects<T0>(int a, int b = 0) where T0 : BaseObject
  {
    List<T0> objList = new List<T0>();
    // A non-positive seed returns an empty list without touching the context, so callers always
    // receive a list. For example, a seed that expands to addresses A and B with b = -8 yields
    // entities at A-8 and B-8.
    if (a <= 0)
      return objList;
    List<Address> addressList = context.__nb0b4b029337c53c2693a3148((Address) a, 2);
    foreach (Address fcl in addressList)
    {
      Address address = fcl + b;
      T0 obj = this.CreateEntity<T0>(address);
      objList.Add(obj);
    }
    return objList;
  }

  private bool HasPeopleIds()
  {
    // Players, staff and clubs must all have positive seeds; the player-staff seed is not
    // required.
    if (dataBundle.bib.mnl <= 0 || dataBundle.bib.mnm <= 0)
      return false;
    return dataBundle.bid.mnh > 0;
  }

  private int FindSignature<T0>(int a, int b = 0, int? c = null, int? e = null) where T0 : BaseObject
  {
    LinkedList<ByteSpan> linkedList;
    // Spans under the key are grouped by Start, and each distinct start is a candidate whose
    // address group is looked up in context.mjb. The bounds c and e are inclusive. For example,
    // with c = 100 a group of 99 addresses is skipped, while a group of 100 passes if its first
    // and last entries build valid objects.
    if (context.mjc.TryGetValue(a, out linkedList))
    {
      foreach (IGrouping<int, ByteSpan> grouping in linkedList.GroupBy<ByteSpan, int>((Func<ByteSpan, int>) (a1 => a1.Start)))
      {
        int current = grouping.Key;
        LinkedList<Address> addressList = context.mjb[(Address) current];
        if (c.HasValue && addressList.Count < c.Value)
          continue;
        if (e.HasValue && addressList.Count > e.Value)
          continue;
        T0 objB1 = this.CreateEntity<T0>(addressList.First.Value + b);
        T0 objB2 = this.CreateEntity<T0>(addressList.Last.Value + b);
        if (!objB1.IsValid() || !objB2.IsValid())
          continue;
        // In debug mode the accepted candidate is logged with its count and hex addresses before
        // being returned.
        if (AppPaths.Current.DebugMode)
        {
          string name = typeof (T0).Name;
          string format = "Results - Potential {0} found: {1} ({2}) signature: {3} First item: {4}";
          object[] objArray = new object[5]
          {
            (object) name,
            (object) addressList.Count,
            (object) objB1.ToString(),
            (object) current.ToString("X"),
            (object) addressList.First.Value.ToString("X")
          };
          FrameworkLog.GameLoaderLogger.Debug(string.Format(format, objArray));
        }
        return current;
      }
    }
    // 0 means no group passed, and the calling loader then stores an empty list.
    return 0;
  }
}
