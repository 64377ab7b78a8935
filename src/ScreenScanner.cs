using Norvatec.Framework;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

partial class ScreenScanner
{
    #region Assets
    private IGameEntity game;
    internal IAddressIndex Scanner;
    private GameIdTable IdTable => game.Context.Offsets.Ids;
    private readonly AddressIndexer indexer;
    #endregion

    #region Current Screen
    internal void ShowCurrentScreen(int a)
    {
        FrameworkLog.GameLoaderLogger.Debug("-------------------------------- Current Screen -------------------------------");
        try
        {
            var loc = game.Status.Target.BaseAddress;
            var vv = Scanner.FindAddresses<int>(a, (List<MemoryRegion>)null);
            if (vv == null || !vv.Any())
            {
                FrameworkLog.GameLoaderLogger.Debug("No Player was found!");
                return;
            }

            List<int> idList = new List<int>();

            foreach (var bytePtr in vv)
            {
                _ = (Address)game.Status.ReadInt32(bytePtr - game.Status.PointerSize) - loc;

                _ = (Address)game.Status.ReadInt32(bytePtr - (game.Status.PointerSize * 2)) - loc;
            }

            idList.OrderBy(id => id).ToList().ForEach(id =>
            FrameworkLog.GameLoaderLogger.Debug("Possible CurrentScreen Address: \t -> " + id.ToString("X").PadLeft(8, '0')));
        }
        catch (Exception ex)
        {
            FrameworkLog.GameLoaderLogger.Debug(ex, "Current Screen throwed an error: " + ex.Message);
        }
    }
    #endregion

    #region SaveGameID
    internal IEnumerable<KeyValuePair<IndexedAddress, object>> FindSaveGameOffsets(CountedTimestamp a, int b = 76)
    {

        List<KeyValuePair<IndexedAddress, object>> listSaveGameIDStrings = new List<KeyValuePair<IndexedAddress, object>>();

        FrameworkLog.GameLoaderLogger.Debug("-------------------------------- SaveGameID --------------------------------");

        // As in every search here, any exception is logged and the entries collected up to that
        // point are still returned.
        try
        {
            var rd = indexer.FindAddresses(a.Amount, false);
            if (rd == null || !rd.Any())
            {
                FrameworkLog.GameLoaderLogger.Debug($"Savegame ID {a.Amount} was not found!");
                return listSaveGameIDStrings;
            }

            FrameworkLog.GameLoaderLogger.Debug($"Savegame ID {a.Amount} was found, finding pointers");

            // Each hit is moved back 276 bytes before pointers to it are searched for. For
            // example, a hit at 0x1114 becomes 0x1000.
            IEnumerable<ulong> bsy = rd.Select(x => (x - 276).ToUInt64());

            var bl = indexer.BuildAddressIndex(bsy, true);
            if (bl != null)
            {
                // Every index entry's value is a set of addresses pointing at one adjusted hit.
                // All of them are flattened, and each becomes a result carrying the save ID.
                IEnumerable<IEnumerable<Address>> gro = bl.Select(x => (IEnumerable<Address>)x.Value);
                IEnumerable<Address> ddf = gro.SelectMany(x => x);

                foreach (Address ag in ddf)
                {
                    IndexedAddress vj = new IndexedAddress(ag, game.Status);
                    listSaveGameIDStrings.Add(new KeyValuePair<IndexedAddress, object>(vj, a.Amount));
                }
            }
        }
        catch (Exception ex)
        {
            FrameworkLog.GameLoaderLogger.Debug(ex, "FindSaveGameOffset throwed an error: " + ex.Message);
        }

        return listSaveGameIDStrings;
    }
    #endregion

    #region IngameDate
    internal IEnumerable<KeyValuePair<IndexedAddress, object>> FindIngameDateOffsets(TimestampHolder a)
    {
        IndexedAddress ql = default;

        List<KeyValuePair<IndexedAddress, object>> results = new List<KeyValuePair<IndexedAddress, object>>();

        FrameworkLog.GameLoaderLogger.Debug("-------------------------------- IngameDate --------------------------------");

        try
        {
            var dk = indexer.FindAddresses((short)a.Timestamp.Year, true);
            if (dk == null || !dk.Any())
            {
                FrameworkLog.GameLoaderLogger.Debug("IngameDate was not found!");
                return results;
            }

            foreach (var addrh in dk)
            {
                // Year hits outside the scanner's indexed regions are ignored.
                if (!IsIndexed(addrh))
                    continue;

                // The year is searched as a 16-bit value found 2 bytes into the stored date, so
                // the date itself starts 2 bytes earlier. Only year and day of year are compared.
                DateTime vi = game.Status.ReadDate(addrh - 2, true, null);

                if (vi.Year != a.Timestamp.Year)
                    continue;

                if (vi.DayOfYear != a.Timestamp.DayOfYear)
                    continue;

                ql = new IndexedAddress(addrh - 2, game.Status);

                results.Add(new KeyValuePair<IndexedAddress, object>(ql, vi));

            }
        }
        catch (Exception ex)
        {
            FrameworkLog.GameLoaderLogger.Debug(ex, "FindIngameDate throwed an error: " + ex.Message);
        }

        return results;
    }
    #endregion 

    #region Wage Contributions
    internal IEnumerable<KeyValuePair<IndexedAddress, object>> FindWageContributions(SequencedTimestamp a)
    {
        // This changes the shared current currency for the rest of the session. It becomes null
        // when no currency uses the "£" symbol.
        AppPaths.Current.Currency = AppPaths.Current.Currencies.FirstOrDefault(x => x.Symbol == "£");
        List<KeyValuePair<IndexedAddress, object>> listWageContributionStrings = new List<KeyValuePair<IndexedAddress, object>>();

        FrameworkLog.GameLoaderLogger.Debug("-------------------------------- Wage Contributions -------------------------------");

        try
        {
            Address rownumber = game.Status.Target.BaseAddress;

            var ll = Scanner.FindAddresses<short>((short)a.Moment.Year, (List<MemoryRegion>)null);
            if (ll == null || !ll.Any())
            {
                FrameworkLog.GameLoaderLogger.Debug("No Wage Contribution was found!");
                return listWageContributionStrings;
            }

            foreach (Address abc in ll)
            {
                // The full date must equal a.Moment. The structure base is then the date's address
                // minus the Date field offset.
                if (game.Status.ReadDate(abc - 2, true, null) != a.Moment) //Date does not match
                    continue;

                var abcd = new WageContribution(abc - 2 - (long)IdTable.WageContributionOffsets.Date, game);

                // Sequence is matched against the person row number and Extra against the amount.
                // A contribution must match all three fields to be used.
                if (abcd.PersonRowNumber != a.Sequence)
                    continue;

                if (abcd.Amount != a.Extra)
                    continue;

                // References are looked for at two distances, 232 and 208 bytes on Windows/Linux.
                // On macOS both are 8 bytes larger. Hits from both are appended, so one
                // contribution can yield entries from each.
                int cat = game.Context.Platform == OSPlatform.OSX ? 240 : 232;
                var vv = FindReferences<WageContribution>(abcd, rownumber, cat);

                if (vv.Any())
                    listWageContributionStrings.AddRange(vv);


                cat = game.Context.Platform == OSPlatform.OSX ? 216 : 208;
                var cv = FindReferences<WageContribution>(abcd, rownumber, cat);

                if (cv.Any())
                    listWageContributionStrings.AddRange(cv);
            }
        }
        catch (Exception e)
        {
            FrameworkLog.GameLoaderLogger.Debug(e, "Wage Contributions throwed an error: " + e.Message);
        }
        return listWageContributionStrings;
    }
    #endregion

    #region Clubs
    internal IEnumerable<KeyValuePair<IndexedAddress, object>> FindClubsStaticList()
    {
        List<KeyValuePair<IndexedAddress, object>> results = new List<KeyValuePair<IndexedAddress, object>>();

        FrameworkLog.GameLoaderLogger.Debug("-------------------------------- Clubs Static List -------------------------------");

        try
        {
            // The club with ID 1478 anchors the search. Throwing here lands in the catch below, so
            // the method returns an empty list.
            Club previousClub = game.Clubs.Find(x => x.ID == 1478);

            if (previousClub == null)
                throw new Exception("Club not found");

            Club currentClub = game.Clubs.Find(x => x.RowID == previousClub.RowID - 1);

            if (currentClub == null)
                throw new Exception("Previous Club not found");

            var loformat = indexer.FindAddresses(previousClub.Address, false);

            if (loformat == null || !loformat.Any())
            {
                FrameworkLog.GameLoaderLogger.Debug("Pointers to club were not found!");
                return results;
            }

            foreach (Address key in loformat)
            {
                // A pointer to the anchor club only counts if the slot just before it points at
                // the club whose RowID is one lower. This keeps hits inside an array ordered by
                // RowID and drops stray single references.
                if (game.Status.ReadPointer(key - game.Status.PointerSize) != currentClub.Address)
                    continue;

                Address vtblPointer = FindObjectBase<Club>(key);

                if (!vtblPointer.IsValidPointer())
                    continue;

                IEnumerable<Address> gf = indexer.FindAddresses(vtblPointer, false); //VTBL

                if (gf == null)
                    continue;

                foreach (Address ii in gf)
                {
                    // Counts outside 1..100000 are taken as a vtable hit that is not the head of a
                    // real list, and are skipped.
                    int count = game.Status.GetListCount(ii, null);

                    if (count <= 0)
                        continue;

                    if (count > 100000)
                        continue;

                    IEnumerable<Address> gmd = indexer.FindAddresses(ii, false);

                    if (gmd == null)
                        continue;

                    foreach (Address i in gmd)
                    {
                        // The list pointer sits 76 bytes into its owner on 32-bit and 144 bytes on
                        // 64-bit. The resulting chain is owner-df, then index 0, then listOffset,
                        // then 0.
                        int listOffset = game.Status.PointerSize == 4 ? 76 : 144;

                        IEnumerable<Address> owners = indexer.FindAddresses(i - listOffset, false);

                        if (owners == null)
                            continue;

                        foreach (Address owner in owners)
                        {
                            // Owners outside the scanner's indexed regions are dropped.
                            if (!Scanner.Contains(owner))
                                continue;

                            int df = game.Status.Target.Is32Bit ? 20 : 32;

                            IndexedAddress dd = new IndexedAddress(owner - df, game.Status);
                            dd.AddIndex(0);
                            dd.AddIndex(listOffset);
                            dd.AddIndex(0);

                            results.Add(new KeyValuePair<IndexedAddress, object>(dd, count));
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            FrameworkLog.GameLoaderLogger.Debug(ex, "WageContributions throwed an error: " + ex.Message);
        }

        return results;
    }

    /// <summary>
    /// Walks backwards one pointer-sized slot at a time from x, treating each slot as a candidate
    /// vtable pointer for a T0. It returns the last slot that held a valid pointer and built a
    /// valid T0. If the very first slot fails, x itself is returned. If the walk covers 200,000
    /// bytes without failing, Address.Zero is returned. That is 25,000 slots on 64-bit and 50,000
    /// on 32-bit.
    /// </summary>
    private Address FindObjectBase<T0>(Address x) where T0 : BaseObject
    {
        Address previousAddress = Address.Zero;

        // The public (Address, IGameEntity) constructor is preferred. Otherwise the first
        // non-public constructor with any Address parameter is taken. Invoke below always passes
        // (vtblTablePtr, game), so that constructor must accept exactly those two arguments in
        // that order.
        ConstructorInfo e = typeof(T0).GetConstructor(new Type[] { typeof(Address), typeof(IGameEntity) });

        if (e == null)
            e = typeof(T0).GetConstructors(BindingFlags.Instance | BindingFlags.NonPublic).ToList().Find(c => c.GetParameters().ToList().Find(p => p.ParameterType == typeof(Address)) != null);

        int buf = 0;
        int max = 200_000;

        Address vtblPointer = x;

        do
        {
            Address vtblTablePtr = game.Status.ReadPointer(x - buf);

            if (!vtblTablePtr.IsValidPointer())
                return vtblPointer;

            if (!((T0)e.Invoke(new object[] { vtblTablePtr, game })).IsValid())
                return vtblPointer;

            vtblPointer = x - buf;

            buf += game.Status.PointerSize;

        } while (buf < max);

        return previousAddress;
    }

    #endregion

    #region Savegame Path


    internal IEnumerable<KeyValuePair<IndexedAddress, object>> FindSavegamePaths(NameValuePair a)
    {
        List<KeyValuePair<IndexedAddress, object>> qt = new List<KeyValuePair<IndexedAddress, object>>();

        FrameworkLog.GameLoaderLogger.Debug("-------------------------------- Savegame Path -------------------------------");

        try
        {
            var loc = game.Status.Target.BaseAddress;

            var cd = Scanner.FindAddresses<string>(a.Key, (List<MemoryRegion>)null);
            if (cd == null || !cd.Any())
            {
                FrameworkLog.GameLoaderLogger.Debug("Savegame were not found!");
                return qt;
            }

            foreach (Address addrr in cd)
            {
                // The string's 32-bit length is stored 4 bytes before its characters. A hit is
                // kept only when that prefix equals the searched name's length.
                Address cc = addrr - 4;

                if (game.Status.ReadInt32(cc) != a.Key.Length)
                    continue;

                var sf = Scanner.FindAddresses<Address>(cc, (List<MemoryRegion>)null);

                if (sf == null)
                    continue;

                foreach (Address str in sf)
                {
                    // A pointer to the length prefix is taken as the structure's Name field.
                    // Subtracting that field's offset gives the structure start.
                    Address structStart = str - (long)IdTable.SaveGamePathOffsets.Name;

                    var data = new SaveGamePathStructure(structStart, game.Context);

                    if (!data.SaveGameName.Equals(a.Key)) continue;

                    // Both the name (Key) and the extension (Label) must match. A name match alone
                    // can come from an unrelated structure.
                    if (!data.SaveGameFileExtension.Equals(a.Label)) continue;

                    var xml = Scanner.FindAddresses<Address>(structStart, string.Empty);

                    if (xml == null || !xml.Any())
                    {
                        FrameworkLog.GameLoaderLogger.Debug("Savegame Path base address was not found!");
                        continue;
                    }

                    foreach (Address b in xml)
                    {
                        IndexedAddress ffg = new IndexedAddress(b, game.Status);
                        qt.Add(new KeyValuePair<IndexedAddress, object>(ffg, data.SaveGameName + data.SaveGameFileExtension));

                        // Addresses are logged relative to the module base as 8 hex digits, e.g.
                        // 0x1A2B becomes 00001A2B.
                        FrameworkLog.GameLoaderLogger.Debug("Savegame Path Base address\t" + (b - loc).ToString("X").PadLeft(8, '0'));

                        FrameworkLog.GameLoaderLogger.Debug("Path\t " + data.SaveGameFolder + data.SaveGameName + data.SaveGameFileExtension);

                    }
                }
            }
        }
        catch (Exception ex)
        {
            FrameworkLog.GameLoaderLogger.Debug(ex, "Savegame path throwed an error: " + ex.Message);
        }

        return qt;
    }

    #region Private Support Methods

    private bool IsIndexed(Address a)
    {
        return Scanner.Contains(a);
    }

    #endregion
    #endregion

    #region List Pointers
    /// <summary>
    /// a only labels log lines. c is an object stored in a pointer array at index b, and e is the
    /// element expected right after it. Depth 1 finds slots holding c, depth 2 finds pointers to
    /// the array start, and depth 3 finds pointers to those.
    /// </summary>
    internal IEnumerable<KeyValuePair<IndexedAddress, object>> FindListPointers(string a, int b, Address c, Address e)
    {
        IndexedAddress ql = default;

        FrameworkLog.GameLoaderLogger.Debug($"-------------------------------- Find List Ptr to {a}  -------------------------------");

        List<KeyValuePair<IndexedAddress, object>> pt = new List<KeyValuePair<IndexedAddress, object>>();

        try
        {
            var loc = game.Status.Target.BaseAddress;

            var aa = Scanner.FindAddresses<Address>(c, (List<MemoryRegion>)null);
            if (aa == null || !aa.Any())
            {
                FrameworkLog.GameLoaderLogger.Debug($"Find List for ({a}) No ptr to object was found! -> Depth 1");
                return pt;
            }

            foreach (Address addr in aa)
            {
                // Only slots whose next slot holds e are kept. This pins the hit to the right
                // position in the array.
                if (game.Status.ReadPointer(addr + game.Status.PointerSize) != e)
                    continue;

                // For b = 3 on 64-bit, the array starts 24 bytes before the slot.
                Address arraystart = addr - (long)(b * game.Status.PointerSize);

                var ffgh = Scanner.FindAddresses<Address>(arraystart, (List<MemoryRegion>)null);
                if (ffgh == null || !ffgh.Any())
                {
                    FrameworkLog.GameLoaderLogger.Debug($"Find List for ({a}) No ptr to list was found!  -> Depth 2");
                    continue;
                }

                foreach (Address locinternal in ffgh)
                {
                    var ff = Scanner.FindAddresses<Address>(locinternal, (List<MemoryRegion>)null);
                    if (ff == null || !ff.Any())
                    {
                        FrameworkLog.GameLoaderLogger.Debug($"Find List for ({a}) No ptr to list ptr was found!  -> Depth 3");
                        continue;
                    }

                    foreach (Address xx3 in ff)
                    {
                        // The value 72 bytes before each depth-3 hit is treated as the list's
                        // vtable. It is logged relative to the module base.
                        int xx3object = game.Status.ReadInt32(xx3 - 72);

                        var addrXX3 = (Address)xx3object - loc;

                        ql = new IndexedAddress((Address)xx3object, game.Status);

                        pt.Add(new KeyValuePair<IndexedAddress, object>(ql, 0));

                        FrameworkLog.GameLoaderLogger.Debug($"{a}.ListVTableSignrature = 0x{addrXX3.ToString("X")} + Version.GameIO.GameProcess.BaseAddress;");

                    }
                }
            }
        }
        catch (Exception ex)
        {
            FrameworkLog.GameLoaderLogger.Debug(ex, $"Find List for ({a}) throwed an error: " + ex.Message);
        }

        return pt;
    }

    /// <summary>
    /// Builds a chain of base b plus the single index c, bound to accessor a.
    /// </summary>
    private static PointerChain ResolvePointer(MemoryAccessor a, Address b, int c)
    {
        IndexedAddress cd = new IndexedAddress(b, a);
        cd.AddIndex(c);

        return AddressExtensions2.WrapWithContext(cd.IndexAddress, a);
    }

    #endregion
}
