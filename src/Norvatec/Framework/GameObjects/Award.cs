using Newtonsoft.Json;
using System;

namespace Norvatec.Framework.GameObjects
{
    /// <summary>Award in the game.</summary>
    class Award : BaseObject
    {
        public Award(IO.Address address, IGameEntity context) : base(address, context)
        { }

        /// <summary>Name for the award.</summary>
        public string Name => Context.Status.ReadStringZero(this.Address + (int)Schema.lqj.cfj, true);

        /// <summary>Shortened Name of the award.</summary>
        public string ShortName => Context.Status.ReadStringZero(this.Address + (int)Schema.lqj.cfk, true);

        /// <summary>Searchable names for names lookups.</summary>
        public string SearchableNames
        {
            get
            {
                // Built once from Name and ShortName with diacritics removed, then reused for the
                // life of this wrapper.
                if (string.IsNullOrEmpty(this.searchNamesCache))
                {
                    this.searchNamesCache = this.Name + " " + this.ShortName;
                    this.searchNamesCache = StringExtensions2.RemoveDiacritics(this.searchNamesCache);
                }

                return this.searchNamesCache;
            }
        }

        /// <summary>The main ID of the award</summary>
        public int ID => Context.Status.ReadInt32(this.Address + (int)Schema.lqj.cfg);

        /// <summary>A secondary ID</summary>
        public int ID2 => Context.Status.ReadInt32(this.Address + (int)Schema.lqj.cfh);

        /// <summary>A third ID</summary>
        public int RowID => Context.Status.ReadInt32(this.Address + (int)Schema.lqj.cfi);

        /// <summary>This is the nation for the awards competition, not the winner nationality.</summary>
        public Nation Nation { get => new Nation(Context.Status.ReadPointer(this.Address + (int)Schema.lqj.cfm), this.Context); set => Context.Status.WritePointer(value.Address, this.Address + (int)Schema.lqj.cfm); }

        /// <summary>
        /// The getter always wraps the pointer, even a zero one, and never returns null. The setter
        /// reads value.Address, so null throws. Nation and Competition behave the same way.
        /// </summary>
        public Continent Continent { get => new Continent(Context.Status.ReadPointer(this.Address + (int)Schema.lqj.cfl), this.Context); set => Context.Status.WritePointer(value.Address, this.Address + (int)Schema.lqj.cfl); }

        /// <summary>Represents a competition, needed for award like Team of the year to related to competition.</summary>
        public League Competition { get => new League(Context.Status.ReadPointer(this.Address + (int)Schema.lqj.cfn), this.Context); set => Context.Status.WritePointer(value.Address, this.Address + (int)Schema.lqj.cfn); }

        /// <summary>
        /// The reputation bytes hold 0 to 255 and are written with no clamping.
        /// </summary>
        public byte Reputation { get => Context.Status.ReadByte(this.Address + (int)Schema.lqj.cfo); set => Context.Status.Write(value, this.Address + (int)Schema.lqj.cfo); }

        /// <summary>Reputation within player's home country</summary>
        public byte WinnerHomeReputation { get => Context.Status.ReadByte(this.Address + (int)Schema.lqj.cfp); set => Context.Status.Write(value, this.Address + (int)Schema.lqj.cfp); }

        /// <summary>Reputation within the world</summary>
        public byte WinnerWorldReputation { get => Context.Status.ReadByte(this.Address + (int)Schema.lqj.cfq); set => Context.Status.Write(value, this.Address + (int)Schema.lqj.cfq); }

        public override string ToString() => this.Name;

        /// <summary>
        /// Orders by Name using the culture-sensitive string.CompareTo. An argument that is not an
        /// Award throws InvalidCastException, and null throws NullReferenceException.
        /// </summary>
        public override int CompareTo(object obj)
        {
            Award competition = (Award)obj;
            return this.Name.CompareTo(competition.Name);
        }
    }
}
