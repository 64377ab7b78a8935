/*
 * Stadium wraps one stadium record located at Address and exposes its fields as properties, each
 * reached through Context.Status at Address plus an offset from Schema.lro. Links to other records
 * (City, nearby Stadium, owning club, StadiumDetails) are stored as addresses and turned into new
 * wrapper objects on each read, with Address.Zero meaning no link. Capacity figures go through a
 * StadiumAccessor built in the constructor instead. The three boolean extras share one flag byte
 * that each setter reads, changes and writes back. StadiumDetails is cached until its setter runs,
 * and capacity changes are found by filtering the context's list for entries pointing at this
 * stadium.
 */
using Norvatec.Framework.IO;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Norvatec.Framework.GameObjects
{
    internal class Stadium : BaseObject
    {
        /// <summary>
        /// Created once per Stadium with a back reference to it; every capacity property goes
        /// through it, with a Schema.lro field as the key.
        /// </summary>
        private StadiumAccessor stadiumAccessor;
        /// <summary>
        /// Holds the StadiumDetails wrapper after its first successful lookup; it stays null while
        /// the stored pointer is not valid, so the lookup repeats on later reads.
        /// </summary>
        private StadiumDetails detailsCache;

        public Stadium(Address address, IGameEntity dataFile) : base(address, dataFile)
        {
            // The accessor is built here, after the base constructor has already set Address and
            // Context, so it can work through this object from the start.
            stadiumAccessor = new StadiumAccessor(this);
        }

        public override int ID
        {
            get
            {
                // An Address at or below Address.Zero yields -1 rather than being read; ID2 and
                // RowID follow the same rule.
                if (Address > Address.Zero)
                    return Context.Status.dzl(Address + Schema.lro.dic);
                return -1;
            }
        }

        public int ID2
        {
            get
            {
                if (Address > Address.Zero)
                    return Context.Status.dzl(Address + Schema.lro.did);
                return -1;
            }
        }

        public int RowID
        {
            get
            {
                if (Address > Address.Zero)
                    return Context.Status.dzl(Address + Schema.lro.dib);
                return -1;
            }
        }

        public override string ToString()
        {
            return Name;
        }

        public City Location
        {
            // A zero link gives null, and any other link gives a new City wrapper on every read,
            // so two reads are distinct objects. The setter ignores null, so the link cannot be
            // cleared through it.
            get { var cAddress = Context.Status.dzm(Address + Schema.lro.dif); return cAddress > Address.Zero ? new City(cAddress, Context) : null; }
            set { if (value != null) Context.Status.eaq(value.Address, Address + Schema.lro.dif); }
        }

        public virtual DateTime BuildDate
        {
            get { return Context.Status.dzi(Address + Schema.lro.djd); }
            set { Context.Status.eak(value, Address + Schema.lro.djd); }
        }

        public virtual DateTime ReBuildDate
        {
            get { return Context.Status.dzi(Address + Schema.lro.dje); }
            set { Context.Status.eak(value, Address + Schema.lro.dje); }
        }

        public byte PitchLength
        {
            get { return 0; }
            set { }
        }

        public byte PitchWidth
        {
            get { return 0; }
            set { }
        }

        public byte MaxPitchLength
        {
            get { return 0; }
            set { }
        }

        public byte MaxPitchWidth
        {
            get { return 0; }
            set { }
        }

        /// <summary>
        /// The five capacity properties below differ only in the Schema.lro key handed to the
        /// accessor; none of them touch Context.Status directly.
        /// </summary>
        public int Capacity
        {
            get { var fg = Schema.lro.diu; return stadiumAccessor.GetStadiumValue(fg); }
            set { var fg = Schema.lro.diu; stadiumAccessor.gco(fg, value); }
        }

        public int SeatingCapacity
        {
            get { var fg = Schema.lro.div; return stadiumAccessor.GetStadiumValue(fg); }
            set { var fg = Schema.lro.div; stadiumAccessor.gco(fg, value); }
        }

        public int CapacityAllSeaterCompetitions
        {
            get { var fg = Schema.lro.djc; return stadiumAccessor.GetStadiumValue(fg); }
            set { var fg = Schema.lro.djc; stadiumAccessor.gco(fg, value); }
        }

        public int ExpansionCapacity
        {
            get { var fg = Schema.lro.dix; return stadiumAccessor.GetStadiumValue(fg); }
            set { var fg = Schema.lro.dix; stadiumAccessor.gco(fg, value); }
        }

        public int UsedCapacity
        {
            get { var fg = Schema.lro.diw; return stadiumAccessor.GetStadiumValue(fg); }
            set { var fg = Schema.lro.diw; stadiumAccessor.gco(fg, value); }
        }

        public string SearchableNames
        {
            get
            {
                // Rebuilt whenever the cache is null or empty. Once it is set from Name with
                // diacritics removed, it is returned as is, and the Name setter does not reset it.
                if (String.IsNullOrEmpty(searchNamesCache))
                {
                    searchNamesCache = Name;
                    searchNamesCache = StringExtensions2.RemoveDiacritics(searchNamesCache);
                }

                return searchNamesCache;
            }
        }

        public string Name
        {
            // When the name pointer is Address.Zero, a placeholder with the ID is returned
            // instead, e.g. "Stadium without a name (42)"; this text is never written back.
            get { return Context.Status.dzm(Address + Schema.lro.die) == Address.Zero ? "Stadium without a name (" + ID + ")" : Context.Status.dzt(Address + Schema.lro.die); }
            set
            {
                // Writes happen only when a name pointer exists and the current name is non-empty.
                // The new text is padded with spaces to the current length and that length is
                // passed on, so a 12-character name replaced by "Arena" is stored as "Arena" plus
                // 7 spaces.
                if (Context.Status.dzm(Address + Schema.lro.die) != Address.Zero)
                {
                    var ty = Name.Length;
                    if (ty > 0)
                    {
                        value = value.PadRight(Name.Length);
                        Context.Status.eav(Address + Schema.lro.die, value, ty);
                    }
                }
            }
        }

        /// <summary>
        /// Flags made of StadiumExtras
        /// </summary>
        private StadiumExtras Extras
        {
            // One byte holds all StadiumExtras flags; the three bool properties below each change
            // one flag and write the whole byte back.
            get { return (StadiumExtras) Context.Status.dzh(Address + Schema.lro.djf); }
            set { Context.Status.eai((byte) value, Address + Schema.lro.djf); }
        }

        /// <summary>
        /// Whether the stadium is covered by a permanent roof
        /// </summary>
        public bool IsCovered
        {
            get { return Extras.HasFlag(StadiumExtras.Roof); }
            set
            {
                // The |= reads the current byte, adds the Roof bit and writes it back, keeping the
                // other flags; clearing goes through RemoveEnumFlag, which also leaves the other
                // flags as they were.
                if (value)
                    Extras |= StadiumExtras.Roof;
                else
                    Extras = EnumFlagExtensions.RemoveEnumFlag(Extras, StadiumExtras.Roof);
            }
        }

        /// <summary>
        /// Whether the stadium has a retractable roof
        /// </summary>
        public bool HasRetractableRoof
        {
            get { return Extras.HasFlag(StadiumExtras.RetractableRoof); }
            set
            {
                if (value)
                    Extras |= StadiumExtras.RetractableRoof;
                else
                    Extras = EnumFlagExtensions.RemoveEnumFlag(Extras, StadiumExtras.RetractableRoof);
            }
        }

        /// <summary>
        /// Whether the stadium contains undersoil heating pipes in the pitch
        /// </summary>
        public bool HasUndersoilHeating
        {
            get { return Extras.HasFlag(StadiumExtras.UndersoilHeating); }
            set
            {
                if (value)
                    Extras |= StadiumExtras.UndersoilHeating;
                else
                    Extras = EnumFlagExtensions.RemoveEnumFlag(Extras, StadiumExtras.UndersoilHeating);
            }
        }

        public PitchType PitchType
        {
            get => (PitchType) Context.Status.dzh(Address + Schema.lro.djh);
            set => Context.Status.eai((byte) value, Address + Schema.lro.djh);
        }

        public byte PitchCondition
        {
            get => Context.Status.dzh(Address + Schema.lro.djg);
            set => Context.Status.eai(value, Address + Schema.lro.djg);
        }

        public Stadium NearbyStadium
        {
            // Same pattern as Location: null for a zero link, a fresh wrapper otherwise, and a
            // null value leaves the stored link unchanged; Owner below works the same way.
            get { var bk = Context.Status.dzm(Address + Schema.lro.dig); return bk > Address.Zero ? new Stadium(bk, Context) : null; }
            set { if (value != null) Context.Status.eaq(value.Address, Address + Schema.lro.dig); }
        }

        public AbstractClub Owner
        {
            get { var bk = Context.Status.dzm(Address + Schema.lro.dih); return bk > Address.Zero ? new AbstractClub(bk, Context) : null; }
            set { if (value != null) Context.Status.eaq(value.Address, Address + Schema.lro.dih); }
        }

        public byte Decay
        {
            get { return 0; }
            set { }
        }

        public float Latitude
        {
            get { return Context.Status.dzq(Address + Schema.lro.dik); }
            set { Context.Status.eau(value, Address + Schema.lro.dik); }
        }

        public float Longitude
        {
            get { return Context.Status.dzq(Address + Schema.lro.dil); }
            set { Context.Status.eau(value, Address + Schema.lro.dil); }
        }

        public bool Extinct
        {
            // Only a stored 1 counts as true; any other byte, including values above 1, reads as
            // false.
            get { return Context.Status.dzh(Address + Schema.lro.dij) == 1; }
            set { Context.Status.eai(value ? (byte) 1 : (byte) 0, Address + Schema.lro.dij); }
        }

        public byte IsTrainingGround
        {
            get { return 0; }
            set { }
        }

        public PitchDeteriorationRate PitchDeteriorationRate
        {
            get => (PitchDeteriorationRate) Context.Status.dzh(Address + Schema.lro.dim);
            set => Context.Status.eai((byte) value, Address + Schema.lro.dim);
        }

        public byte PitchRecoveryRate
        {
            get => Context.Status.dzh(Address + Schema.lro.din);
            set => Context.Status.eai(value, Address + Schema.lro.din);
        }

        public StadiumState State
        {
            get
            {
                var state = Context.Status.dzh(Address + Schema.lro.dip);

                // The raw byte is banded: 0–1 VeryGood, 2–5 Good, 6–10 Average, 11–15 Poor, 16 and
                // above VeryPoor. A raw 7 therefore reads as Average.
                if (state < 2)
                    return StadiumState.VeryGood;
                if (state < 6)
                    return StadiumState.Good;
                if (state < 11)
                    return StadiumState.Average;
                if (state < 16)
                    return StadiumState.Poor;
                return StadiumState.VeryPoor;
            }
            set
            {
                // Skips the write when the current band already equals value. Otherwise the enum's
                // own numeric value is stored as the raw byte, which the getter bands again on the
                // next read.
                if (value == State)
                    return;

                Context.Status.eai((byte) value, Address + Schema.lro.dip);
            }
        }

        public StadiumMatches UsedByNationalTeam
        {
            get => (StadiumMatches) Context.Status.dzh(Address + Schema.lro.diq);
            set => Context.Status.eai((byte) value, Address + Schema.lro.diq);
        }

        public StadiumMatches UsedByNationalU21Team
        {
            get => (StadiumMatches) Context.Status.dzh(Address + Schema.lro.dir);
            set => Context.Status.eai((byte) value, Address + Schema.lro.dir);
        }

        public DateTime DatePitchLastRelaid
        {
            get { return Context.Status.dzi(Address + Schema.lro.dis); }
            set { Context.Status.eak(value, Address + Schema.lro.dis); }
        }

        public DateTime PitchRelayRequiredDate
        {
            get { return Context.Status.dzi(Address + Schema.lro.dit); }
            set { Context.Status.eak(value, Address + Schema.lro.dit); }
        }

        public Color2 SeatColour
        {
            get { return Context.Status.dzw(Address + Schema.lro.djj); }
            set { Context.Status.eaz(value, Address + Schema.lro.djj); }
        }

        public StadiumDetails StadiumDetails
        {
            get
            {
                // The pointer is looked up only while no wrapper is cached; an invalid pointer
                // leaves the cache null, so later reads check again.
                if (detailsCache == null)
                {
                    var stadiumDetails = Context.Status.dzm(Address + Schema.lro.dji);

                    if (stadiumDetails.IsValidPointer())
                        detailsCache = new StadiumDetails(stadiumDetails, Context);
                    else
                    {
                        detailsCache = null;
                    }
                }

                return detailsCache;
            }
            set
            {
                // Null stores Address.Zero to unlink the details. The cache is dropped either way,
                // so the next read builds a wrapper from the new pointer.
                if (value == null)
                    Context.Status.eaq(Address.Zero, Address + Schema.lro.dji);
                else
                    Context.Status.eaq(value.Address, Address + Schema.lro.dji);

                detailsCache = null;
            }
        }

        /// <summary>
        /// Filters the context's mgj entries whose CurrentStadiumAddress equals this Address; the
        /// query is lazy and reruns on each enumeration.
        /// </summary>
        public IEnumerable<StadiumCapacityChange> CapacityChanges => Context.mgj.Where(a => a.CurrentStadiumAddress == Address);
    }
}
