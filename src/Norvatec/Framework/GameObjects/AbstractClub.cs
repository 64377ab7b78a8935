/*
 * Presents a club record as typed properties, with each value located at the club's Address, or at
 * a detail block reached through a pointer stored in the club, plus an offset from Schema.lql, and
 * read or written through Context.Status. Name, ShortName, RowID and the searchable-name string
 * are cached in fields after their first load, and setting ShortName clears the searchable-name
 * cache so it is rebuilt. Every other value, including the team, staff and kit lists, is read
 * again on each access, so it reflects the current data. Several club figures, such as Reputation
 * and FirstTeamManager, come from the first entry of Teams. WriteKitsConfig and GetKitsStatus work
 * on disk, using a per-club folder named after ID.
 */
using Norvatec.Framework.IO;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
namespace Norvatec.Framework.GameObjects
{
    internal partial class AbstractClub : BaseObject, IComparable
    {
        /// <summary>
        /// Zero means not loaded yet, so a club whose stored row id really is 0 is read again on
        /// every RowID access.
        /// </summary>
        private int rowId;
        /// <summary>
        /// Empty means not loaded yet, so an empty stored name is fetched again each time Name is
        /// read.
        /// </summary>
        private string name = string.Empty;
        private string shortName = string.Empty;
        public AbstractClub(Address a, IGameEntity b) : base(a, b)
        {
        }
        /// <summary>
        /// Falls back from Name to ShortName to an empty string, so the result is never null even
        /// when both names are missing.
        /// </summary>
        public override string ToString()
        {
            if (!string.IsNullOrEmpty(this.Name))
            {
                return this.Name;
            }
            if (!string.IsNullOrEmpty(this.ShortName))
            {
                return this.ShortName;
            }
            return string.Empty;
        }
        public string Name
        {
            get
            {
                // Null from dzt is turned into an empty string, so callers of Name never receive
                // null, but the load is retried on the next access.
                if (string.IsNullOrEmpty(this.name))
                {
                    this.name = this.Context.Status.dzt(this.Address + (int)base.Schema.lql.cgy, true);
                    if (this.name == null)
                    {
                        this.name = string.Empty;
                    }
                }
                return this.name;
            }
        }
        /// <summary>
        /// A non-AbstractClub argument throws InvalidCastException from the cast. When the other
        /// club has no Name, its ShortName is used instead; for example, this Name "Alpha" against
        /// an other with Name "" and ShortName "Beta" compares "Alpha" with "Beta" and returns a
        /// negative value.
        /// </summary>
        public override int CompareTo(object obj)
        {
            AbstractClub abstractClub = (AbstractClub)obj;
            if (!string.IsNullOrEmpty(abstractClub.Name))
            {
                return this.Name.CompareTo(abstractClub.Name);
            }
            return this.Name.CompareTo(abstractClub.ShortName);
        }
        /// <summary>
        /// True only when Context.mfs is non-null and holds a Nation whose Address equals this
        /// club's Address, tested through MatchesAddress.
        /// </summary>
        public bool ContainsNation()
        {
            List<Nation> nations = this.Context.mfs;
            if (nations != null)
            {
                if (this.Context.mfs.Find(this.MatchesAddress) != null)
                {
                    return true;
                }
            }
            return false;
        }
        public string ShortName
        {
            get
            {
                // After one non-empty read the cached value is returned without touching
                // Context.Status again, until the setter replaces it.
                if (string.IsNullOrEmpty(this.shortName))
                {
                    this.shortName = this.Context.Status.dzt(this.Address + (int)base.Schema.lql.cgz, true);
                }
                return this.shortName;
            }
            set
            {
                // This writes the string through eax and stores the resulting address in the club.
                // The cached shortName field and the searchable names are refreshed to match.
                Address value2 = this.Context.Status.eax(value);
                // The new string is stored first so that its address exists before it is written
                // into the club at the cgz offset; only then are the local caches updated.
                this.Context.Status.eaq(value2, this.Address + (int)base.Schema.lql.cgz);
                this.shortName = value;
                this.searchNamesCache = null;
            }
        }
        [JsonIgnore]
        public virtual int NumberOfTeams
        {
            get
            {
                // The count comes from a freshly built Teams list, and 0 is returned when that
                // list is null.
                ObjectMemoryList<Team> teams = this.Teams;
                if (teams != null)
                {
                    return teams.Count;
                }
                return 0;
            }
        }
        [JsonIgnore]
        public virtual ObjectMemoryList<Team> Teams
        {
            get
            {
                // A new list is built on each access, so callers that read Teams several times in
                // a row see separate list objects.
                return new ObjectMemoryList<Team>(this.Address + (int)base.Schema.lql.chb, 0, this.Context);
            }
        }
        [JsonIgnore]
        public ObjectMemoryList<Staff> ManDirectors
        {
            get
            {
                // The list here starts at an address read out of the club at the chg offset,
                // whereas Coaches and Physio start directly at the club address plus their
                // offsets.
                return new ObjectMemoryList<Staff>(this.Context.Status.dzm(this.Address + (int)base.Schema.lql.chg), 0, this.Context);
            }
        }
        [JsonIgnore]
        public ObjectMemoryList<Staff> Coaches
        {
            get
            {
                return new ObjectMemoryList<Staff>(this.Address + (int)base.Schema.lql.chn, 0, this.Context);
            }
        }
        [JsonIgnore]
        public ObjectMemoryList<Staff> Physio
        {
            get
            {
                return new ObjectMemoryList<Staff>(this.Address + (int)base.Schema.lql.chm, 0, this.Context);
            }
        }
        [JsonIgnore]
        internal IEnumerable<Staff> AllStaffMembers
        {
            get
            {
                ObjectMemoryList<Staff> coaches = this.Coaches;
                ObjectMemoryList<Staff> physio = this.Physio;
                ObjectMemoryList<Staff> manDirectors = this.ManDirectors;
                // Coaches, physios, directors and then the manager of each team are gathered in
                // that order, and Distinct drops repeats by Staff equality, so a person holding
                // two of these roles appears once.
                IEnumerable<Staff> collection = from m in this.Teams
                                                select m.Manager;
                List<Staff> list = new List<Staff>();
                list.AddRange(coaches);
                list.AddRange(physio);
                list.AddRange(manDirectors);
                list.AddRange(collection);
                return list.Distinct<Staff>();
            }
        }
        /// <summary>
        /// Custom kits are reported only when both the club's ID folder under the graphics
        /// directory of path a and its config.xml exist; a folder without the file counts as none.
        /// </summary>
        public CustomKitsStatus GetKitsStatus(string a)
        {
            string path = Path.Combine(a, "graphics", "FMRTE", this.ID.ToString());
            if (Directory.Exists(path))
            {
                string path2 = Path.Combine(path, "config.xml");
                if (File.Exists(path2))
                {
                    return CustomKitsStatus.HAS_CUSTOM_KITS;
                }
            }
            return CustomKitsStatus.NO_CUSTOM_KITS;
        }
        /// <summary>
        /// With b false, the config file and then the folder are deleted, but only if GetKitsStatus
        /// finds both; Directory.Delete is not recursive, so it throws if the folder still holds
        /// other files. With b true, the folder is created if needed and config.xml is overwritten
        /// in UTF-8.
        /// </summary>
        public void WriteKitsConfig(string a, bool b)
        {
            string path = Path.Combine(a, "graphics", "FMRTE", this.ID.ToString());
            string path2 = Path.Combine(path, "config.xml");
            if (!b)
            {
                if (this.GetKitsStatus(a) == CustomKitsStatus.HAS_CUSTOM_KITS)
                {
                    File.Delete(path2);
                    Directory.Delete(path);
                }
                return;
            }
            Directory.CreateDirectory(path);
            using (TextWriter textWriter = new StreamWriter(path2, false, Encoding.UTF8))
            {
                textWriter.WriteLine("<record>");
                textWriter.WriteLine("");
                textWriter.WriteLine("\t<boolean id=\"preload\" value=\"false\"/>");
                textWriter.WriteLine("");
                textWriter.WriteLine("\t<boolean id=\"amap\" value=\"false\"/>");
                textWriter.WriteLine("");
                textWriter.WriteLine("\t<list id=\"maps\">");
                textWriter.WriteLine("\t\t<record from=\"\" to=\"graphics/pictures/team/" + this.ID.ToString() + "/kits/home\"/>");
                textWriter.WriteLine("\t\t<record from=\"\" to=\"graphics/pictures/team/" + this.ID.ToString() + "/kits/away\"/>");
                textWriter.WriteLine("\t\t<record from=\"\" to=\"graphics/pictures/team/" + this.ID.ToString() + "/kits/third\"/>");
                textWriter.WriteLine("\t\t<record from=\"\" to=\"graphics/pictures/team/" + this.ID.ToString() + "/kit_textures/home\"/>");
                textWriter.WriteLine("\t\t<record from=\"\" to=\"graphics/pictures/team/" + this.ID.ToString() + "/kit_textures/away\"/>");
                textWriter.WriteLine("\t\t<record from=\"\" to=\"graphics/pictures/team/" + this.ID.ToString() + "/kit_textures/third\"/>");
                textWriter.WriteLine("");
                // The bounds are inclusive, giving 41 passes of six records each, 246 entries,
                // which with the six entries written above makes 252 map records.
                for (int i = 2000; i <= 2040; i++)
                {
                    textWriter.WriteLine("\t\t<record from=\"\" to=\"graphics/pictures/team/" + this.ID.ToString() + "/kits/home/" + i.ToString() + "\"/>");
                    textWriter.WriteLine("\t\t<record from=\"\" to=\"graphics/pictures/team/" + this.ID.ToString() + "/kits/away/" + i.ToString() + "\"/>");
                    textWriter.WriteLine("\t\t<record from=\"\" to=\"graphics/pictures/team/" + this.ID.ToString() + "/kits/third/" + i.ToString() + "\"/>");
                    textWriter.WriteLine("\t\t<record from=\"\" to=\"graphics/pictures/team/" + this.ID.ToString() + "/kit_textures/home/" + i.ToString() + "\"/>");
                    textWriter.WriteLine("\t\t<record from=\"\" to=\"graphics/pictures/team/" + this.ID.ToString() + "/kit_textures/away/" + i.ToString() + "\"/>");
                    textWriter.WriteLine("\t\t<record from=\"\" to=\"graphics/pictures/team/" + this.ID.ToString() + "/kit_textures/third/" + i.ToString() + "\"/>");
                }
                textWriter.WriteLine("");
                textWriter.WriteLine("\t</list>");
                textWriter.WriteLine("");
                textWriter.WriteLine("</record>");
                // The using block would dispose the writer anyway; closing here just ends the
                // write before the block exits.
                textWriter.Close();
            }
        }
        [JsonIgnore]
        public ObjectMemoryList<KitAndColours> KitsAndColours
        {
            get
            {
                // ClubDetailAddress is read again here, so the list follows the detail pointer as
                // it stands at this moment.
                return new ObjectMemoryList<KitAndColours>(this.ClubDetailAddress + (int)base.Schema.lql.chu, 0, this.Context);
            }
        }
        public override int ID
        {
            get
            {
                // The id value is loaded through the base class's LoadCachedId helper from the cgv
                // offset.
                return this.LoadCachedId(this.Address + (int)base.Schema.lql.cgv);
            }
        }
        [JsonIgnore]
        public int RowID
        {
            get
            {
                // Read once and kept; later changes to the stored value are not seen by this
                // object.
                if (this.rowId == 0)
                {
                    this.rowId = this.Context.Status.dzl(this.Address + (int)base.Schema.lql.cgx);
                }
                return this.rowId;
            }
        }
        [JsonIgnore]
        public int ID2
        {
            get
            {
                // Unlike RowID, this value is read on every access and never cached.
                return this.Context.Status.dzl(this.Address + (int)base.Schema.lql.cgw);
            }
        }
        [InternationalizedName("MaxAttend")]
        public int MaximumAttendance
        {
            get
            {
                // The three attendance figures sit in the detail block and their setters write the
                // given value with no range or ordering check between minimum, average and
                // maximum.
                return this.Context.Status.dzl(this.ClubDetailAddress + (int)base.Schema.lql.chs);
            }
            set
            {
                this.Context.Status.ear(value, this.ClubDetailAddress + (int)base.Schema.lql.chs);
            }
        }
        [InternationalizedName("AvgAttend")]
        public int AverageAttendance
        {
            get
            {
                return this.Context.Status.dzl(this.ClubDetailAddress + (int)base.Schema.lql.chq);
            }
            set
            {
                this.Context.Status.ear(value, this.ClubDetailAddress + (int)base.Schema.lql.chq);
            }
        }
        [InternationalizedName("MinAttend")]
        public int MinimumAttendance
        {
            get
            {
                return this.Context.Status.dzl(this.ClubDetailAddress + (int)base.Schema.lql.chr);
            }
            set
            {
                this.Context.Status.ear(value, this.ClubDetailAddress + (int)base.Schema.lql.chr);
            }
        }
        public byte Morale
        {
            get
            {
                // Stored as a single byte in the second detail block, so it ranges from 0 to 255.
                return this.Context.Status.dzh(this.ClubDetail2Address + (int)this.Schema.lql.cib);
            }
            set
            {
                this.Context.Status.eai(value, this.ClubDetail2Address + (int)this.Schema.lql.cib);
            }
        }
        /// <summary>
        /// Players are matched by Address, and the first team in Teams order that contains the
        /// player wins. Address 0 is returned when no team lists the player.
        /// </summary>
        public Address GetTeamAddressOfPlayer(Player player)
        {
            using (IEnumerator<Team> enumerator = this.Teams.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    Team team = enumerator.Current;
                    using (IEnumerator<Player> enumerator2 = team.Players.GetEnumerator())
                    {
                        while (enumerator2.MoveNext())
                        {
                            Player player2 = enumerator2.Current;
                            if (player.Address == player2.Address)
                            {
                                return team.Address;
                            }
                        }
                    }
                }
            }
            return (Address)0;
        }
        [InternationalizedName("YouthFacilities")]
        public byte YouthFacilities
        {
            get
            {
                return this.Context.Status.dzh(this.ClubDetail2Address + (int)base.Schema.lql.cic);
            }
            set
            {
                this.Context.Status.eai(value, this.ClubDetail2Address + (int)this.Schema.lql.cic);
            }
        }
        private Address RelationsAddress
        {
            get
            {
                return this.Address + (int)base.Schema.lql.chc;
            }
        }
        [JsonIgnore]
        public virtual RelationList Relations
        {
            get
            {
                // Returns null instead of a list when RelationsTotal is above 500; at exactly 500
                // a list is still built.
                if (RelationsTotal <= 500)
                {
                    return new RelationList(this.RelationsAddress, base.Schema.lrk.dgf, this.Context);
                }
                return null;
            }
        }
        [JsonIgnore]
        public string SearchableNames
        {
            get
            {
                // The value is built once and then reused until the short name is set again.
                if (string.IsNullOrEmpty(this.searchNamesCache))
                {
                    // Name and ShortName are joined by one space before RemoveDiacritics runs, for
                    // example Name "Alpha Town" and ShortName "Alpha" give "Alpha Town Alpha".
                    this.searchNamesCache = string.Format("{0} {1}", this.Name, this.ShortName);
                    this.searchNamesCache = StringExtensions2.RemoveDiacritics(this.searchNamesCache);
                }
                return this.searchNamesCache;
            }
        }
        [JsonIgnore]
        public int AgeAverage
        {
            get
            {
                // Each pass reads teams[0], so the result comes from the first team's players;
                // ages 20, 21 and 23 average 21.33, and the int cast truncates this to 21. Without
                // teams or players the result is 0.
                ObjectMemoryList<Team> teams = this.Teams;
                int num = teams.Count;
                for (int i = 0; i < num; i++)
                {
                    Team team = teams[0];
                    ObjectMemoryList<Player> players = (team != null) ? team.Players : null;
                    if (players != null)
                    {
                        if (players.Count > 0.0)
                        {
                            return (int)players.Average((Player p) => p.Age);
                        }
                    }
                }
                return 0;
            }
        }
        private Address LinkedAddress
        {
            get
            {
                // The second detail block stores a pointer at the chv offset, and LinkedValue
                // reads through that pointer with dzy.
                return this.Context.Status.dzm(this.ClubDetail2Address + (int)base.Schema.lql.chv);
            }
        }
        private int LinkedValue
        {
            get
            {
                return this.Context.Status.dzy(this.LinkedAddress, null);
            }
        }
        public short Reputation
        {
            get
            {
                // Reputation is held by the first team, so reading with no teams gives 0 and
                // setting with no teams changes nothing.
                ObjectMemoryList<Team> teams = this.Teams;
                if (teams != null && teams.Count > 0)
                {
                    return this.Teams[0].Reputation;
                }
                return 0;
            }
            set
            {
                ObjectMemoryList<Team> teams = this.Teams;
                if (teams != null && teams.Count > 0)
                {
                    this.Teams[0].Reputation = value;
                }
            }
        }
        [ShowInGUI(false)]
        [JsonIgnore]
        public Staff FirstTeamManager
        {
            get
            {
                // Returns the first team's manager, or null when the club has no teams.
                ObjectMemoryList<Team> teams = this.Teams;
                if (teams != null && teams.Count >= 1)
                {
                    return this.Teams[0].Manager;
                }
                return null;
            }
            set
            {
            }
        }
        [JsonIgnore]
        public TacticalAttributes TacticalAttributes
        {
            get
            {
                // A new wrapper over the detail block is created on each access.
                return new TacticalAttributes(this.ClubDetailAddress + (int)base.Schema.lql.cht, this.Context);
            }
        }
        [InternationalizedName("ClubSupporterProfilePage")]
        public SupportersProfile SupportersProfile
        {
            get
            {
                return new SupportersProfile(this.ClubDetail2Address + (int)base.Schema.lql.chz, this.Context);
            }
        }
        [JsonIgnore]
        public virtual Address ClubDetailAddress
        {
            get
            {
                // Both detail addresses are read from pointers in the club on every access and
                // never cached, so a moved block is followed at once.
                return this.Context.Status.dzm(this.Address + (int)base.Schema.lql.cgt);
            }
        }
        [JsonIgnore]
        public virtual Address ClubDetail2Address
        {
            get
            {
                return this.Context.Status.dzm(this.Address + (int)base.Schema.lql.cgu);
            }
        }
        internal void RemovePlayer(Player player)
        {
            // Every team is visited: captain and sub-captain are cleared when they match the
            // player, and Release is called on each team's player list whether or not the player
            // is in it.
            using (IEnumerator<Team> enumerator = this.Teams.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    Team team = enumerator.Current;
                    if (team.Captain == player)
                    {
                        team.Captain = null;
                    }
                    if (team.SubCaptain == player)
                    {
                        team.SubCaptain = null;
                    }
                    team.Players.Release(player);
                }
            }
        }
        /// <summary>
        /// Predicate for ContainsNation that matches a Nation by Address alone.
        /// </summary>
        private bool MatchesAddress(Nation a)
        {
            return a.Address == this.Address;
        }
    }
}
