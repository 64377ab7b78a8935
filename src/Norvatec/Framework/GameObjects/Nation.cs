/*
 * Exposes one nation record in the game data as typed properties, each reading or writing a field
 * at this object's Address plus an offset from Schema, always through Context.Status. No getter
 * here keeps a value: each access does a fresh read and builds new wrapper objects (City,
 * Continent, Kit, LanguageKnowledge, lists) over the addresses it finds, so two reads can differ
 * if the underlying data changed in between. Some offsets are checked against -1 or 0 first, and
 * those members fall back to null, 0 or a no-op when the schema lacks the field. IsValid,
 * EuroMember and IsEuropeanRegionMember combine several of these reads into derived checks.
 */
namespace Norvatec.Framework.GameObjects
{
    internal partial class Nation : AbstractClub
    {
        /// <summary>
        /// Reset to null by both stadium setters whenever the stored stadium address is written, so
        /// nothing cached for the old address survives the change.
        /// </summary>
        private Stadium cachedStadium;

        public Nation(Norvatec.Framework.IO.Address address, IGameEntity context) : base(address, context)
        {
        }

        /// <summary>
        /// Returns true only when the base checks pass, the name is non-empty, the continent
        /// resolves and is itself valid, and each of the three attendance figures lies in 0 to
        /// 1,000,000 inclusive; for example an average of 1,000,000 passes while 1,000,001 fails.
        /// </summary>
        internal override bool IsValid()
        {
            if (!(base.IsValid()))
            {
                return false;
            }
            if (string.IsNullOrEmpty(this.Name))
            {
                return false;
            }
            // Continent yields null when building its wrapper throws, so a missing or unreadable
            // continent makes the nation invalid here instead of raising.
            Norvatec.Framework.GameObjects.Continent continent = this.Continent;
            if (continent == null || !continent.IsValid())
            {
                return false;
            }
            // Each attendance property is read once into a local, so every comparison below works
            // on the same values rather than re-reading the data.
            int average = this.AverageAttendance;
            int minimum = this.MinimumAttendance;
            int maximum = this.MaximumAttendance;
            // Upper bound shared by all three attendance values; the checks below stop at the
            // first value outside 0 to limit.
            int limit = 1000000;
            if ((average < 0))
            {
                return false;
            }
            if ((average > limit))
            {
                return false;
            }
            if ((minimum < 0))
            {
                return false;
            }
            if ((minimum > limit))
            {
                return false;
            }
            if ((maximum < 0))
            {
                return false;
            }
            if ((maximum > limit))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Culture-sensitive ordering by Name via string.CompareTo; a null other throws
        /// NullReferenceException, and a null other.Name sorts this nation after it.
        /// </summary>
        public int CompareByName(Norvatec.Framework.GameObjects.Nation other)
        {
            return this.Name.CompareTo(other.Name);
        }

        [Newtonsoft.Json.JsonIgnore()]
        public ObjectMemoryList<Norvatec.Framework.GameObjects.NationalTeam> Teams
        {
            get
            {
                // Each access builds a fresh list starting at Address + lql.chb; the schema offset
                // is cast to int before it is added to the address.
                return new ObjectMemoryList<NationalTeam>(this.Address + ((int)(this.Schema.lql.chb)), 0, this.Context);
            }
        }

        [Newtonsoft.Json.JsonIgnore()]
        private Norvatec.Framework.IO.Address CapitalAddress
        {
            get
            {
                // Reads the address stored at Address + lra.csn; the private setter writes that
                // same field, and Capital below exposes it only for reading.
                return (this.Context.Status.dzm(this.Address + this.Schema.lra.csn));
            }
            set
            {
                this.Context.Status.eaq(value, this.Address + this.Schema.lra.csn);
            }
        }

        [Newtonsoft.Json.JsonIgnore()]
        public Norvatec.Framework.GameObjects.City Capital
        {
            get
            {
                // A stored address of 0 means no capital and is reported as null rather than as a
                // City built over address 0.
                if ((this.CapitalAddress == 0))
                {
                    return null;
                }
                return new City(this.CapitalAddress, this.Context);
            }
        }

        [Newtonsoft.Json.JsonIgnore()]
        private Norvatec.Framework.IO.Address ContinentAddress
        {
            get
            {
                return (this.Context.Status.dzm(this.Address + this.Schema.lra.csl));
            }
        }

        [Newtonsoft.Json.JsonIgnore()]
        public Norvatec.Framework.GameObjects.Continent Continent
        {
            get
            {
                // Any exception while constructing the Continent is swallowed and turned into
                // null; IsValid treats that null as invalid and IsEuropeanRegionMember as not in
                // the region.
                try
                {
                    return new Continent(this.ContinentAddress, this.Context);
                }
                catch
                {
                    return null;
                }
            }
        }

        public Norvatec.Framework.GameObjects.CountryDevelopment Development
        {
            get
            {
                // The stored byte is cast straight to the enum, so a number with no named member
                // still comes back as a CountryDevelopment; the setter writes the enum back as a
                // byte.
                return ((Norvatec.Framework.GameObjects.CountryDevelopment)(this.Context.Status.dzh(this.Address + this.Schema.lra.csq)));
            }
            set
            {
                this.Context.Status.eai(((byte)(value)), this.Address + this.Schema.lra.csq);
            }
        }

        /// <summary>
        /// True when EuroMember reports Yes; otherwise true only when the continent resolves and
        /// its ID is 3, so a nation with no resolvable continent and no agreement of ID 1 gives
        /// false.
        /// </summary>
        internal bool IsEuropeanRegionMember()
        {
            Norvatec.Framework.GameObjects.CountryEUMember member = this.EuroMember;
            if ((member == Norvatec.Framework.GameObjects.CountryEUMember.Yes))
            {
                return true;
            }
            Norvatec.Framework.GameObjects.Continent continent = this.Continent;
            if ((continent == null))
            {
                return false;
            }
            return ((continent.ID == 3));
        }

        public byte Economy
        {
            get
            {
                return (this.Context.Status.dzh(this.Address + this.Schema.lra.cst));
            }
            set
            {
                this.Context.Status.eai(value, this.Address + this.Schema.lra.cst);
            }
        }

        public Norvatec.Framework.GameObjects.CountryEUMember EuroMember
        {
            get
            {
                System.Collections.Generic.IEnumerable<Norvatec.Framework.GameObjects.NationAgreement> agreements = this.Agreements;
                if ((agreements != null))
                {
                    // Yes as soon as any entry's Agreement has ID 1, and No for an empty
                    // collection; there is no setter, so the result changes only when the
                    // agreements themselves change.
                    if (System.Linq.Enumerable.Any(agreements, ((System.Func<Norvatec.Framework.GameObjects.NationAgreement, bool>)(x => (x.Agreement.ID == 1)))))
                    {
                        return Norvatec.Framework.GameObjects.CountryEUMember.Yes;
                    }
                }
                return Norvatec.Framework.GameObjects.CountryEUMember.No;
            }
        }

        public byte FIFAPosition
        {
            get
            {
                return (this.Context.Status.dzh(this.Address + this.Schema.lra.cso));
            }
            set
            {
                this.Context.Status.eai(value, this.Address + this.Schema.lra.cso);
            }
        }

        public int FIFAScore
        {
            get
            {
                return (this.Context.Status.dzk(this.Address + this.Schema.lra.csp));
            }
            set
            {
                this.Context.Status.eal(value, this.Address + this.Schema.lra.csp);
            }
        }

        public Norvatec.Framework.GameObjects.CountryImportance Importance
        {
            get
            {
                return ((Norvatec.Framework.GameObjects.CountryImportance)(this.Context.Status.dzh(this.Address + this.Schema.lra.csr)));
            }
            set
            {
                this.Context.Status.eai(((byte)(value)), this.Address + this.Schema.lra.csr);
            }
        }

        public byte LeagueImportancy
        {
            get
            {
                return (this.Context.Status.dzh(this.Address + this.Schema.lra.css));
            }
            set
            {
                this.Context.Status.eai(value, this.Address + this.Schema.lra.css);
            }
        }

        public override int CompareTo(object obj)
        {
            // obj is cast without a type test, so a non-Nation argument throws
            // InvalidCastException and null throws NullReferenceException when other.Name is read;
            // otherwise the ordering matches CompareByName.
            Norvatec.Framework.GameObjects.Nation other = ((Norvatec.Framework.GameObjects.Nation)(obj));
            return this.Name.CompareTo(other.Name);
        }

        public sbyte YearsToGainNationality
        {
            get
            {
                return (this.Context.Status.dzn(this.Address + this.Schema.lra.csu));
            }
            set
            {
                this.Context.Status.eay(value, this.Address + this.Schema.lra.csu);
            }
        }

        public bool DoesNotAllowDualNationality
        {
            get
            {
                // Both conditions must hold: the schema must give ctt a positive offset and the
                // byte there must equal 2; any other byte, or a schema without the field, reads as
                // false.
                return (((this.Schema.lra.ctt > 0)
                            && (this.Context.Status.dzh(this.Address + this.Schema.lra.ctt) == 2)));
            }
            // Assignments are discarded, so the stored value cannot be changed through this
            // property.
            set
            {
            }
        }

        public sbyte MaxYouthAge
        {
            get
            {
                return (this.Context.Status.dzn(this.Address + this.Schema.lra.ctu));
            }
            set
            {
                this.Context.Status.eay(value, this.Address + this.Schema.lra.ctu);
            }
        }

        [Newtonsoft.Json.JsonIgnore()]
        public Norvatec.Framework.GameObjects.GainNationalityType GainNationalityType
        {
            get
            {
                // The signed byte read at lra.cth is cast directly to the enum, and the setter
                // writes the enum back as an sbyte.
                return ((Norvatec.Framework.GameObjects.GainNationalityType)(this.Context.Status.dzn(this.Address + this.Schema.lra.cth)));
            }
            set
            {
                this.Context.Status.eay(((sbyte)(value)), this.Address + this.Schema.lra.cth);
            }
        }

        private byte KitCount
        {
            get
            {
                // The kit count is the byte four bytes past lql.cha, while KitsAddress reads the
                // address stored at lql.cha itself, so both come from one block.
                return (this.Context.Status.dzh(this.Address + ((int)(this.Schema.lql.cha)) + 4));
            }
        }

        private Norvatec.Framework.IO.Address KitsAddress
        {
            get
            {
                return (this.Context.Status.dzm(this.Address + ((int)(this.Schema.lql.cha))));
            }
        }

        [Newtonsoft.Json.JsonIgnore()]
        public Norvatec.Framework.GameObjects.Kit[] Kits
        {
            get
            {
                byte count = this.KitCount;
                // Counts of 5 or more give null instead of an array, and a count of 0 gives an
                // empty array; otherwise kit i sits at KitsAddress + i * 24, e.g. the third kit (i
                // = 2) at offset 48.
                if ((count < 5))
                {
                    Norvatec.Framework.GameObjects.Kit[] kits = new Kit[count];
                    Norvatec.Framework.IO.Address address = this.KitsAddress;
                    for (int i = 0; (i < count); i = (i + 1))
                    {
                        kits[i] = new Kit((address + (i * 24)), this.Context);
                    }
                    return kits;
                }
                return null;
            }
        }

        [Newtonsoft.Json.JsonIgnore()]
        public int NumberOfLanguages
        {
            get
            {
                // Passes lqt.cpd, the same stride Languages uses between entries, together with
                // the field at lra.csh that LanguagesAddress also reads.
                return (this.Context.Status.dzy((this.Address + this.Schema.lra.csh), ((int)(this.Schema.lqt.cpd))));
            }
        }

        [Newtonsoft.Json.JsonIgnore()]
        public Norvatec.Framework.IO.Address LanguagesAddress
        {
            get
            {
                return (this.Context.Status.dzm(this.Address + this.Schema.lra.csh));
            }
        }

        [Newtonsoft.Json.JsonIgnore()]
        public Norvatec.Framework.GameObjects.LanguageKnowledge[] Languages
        {
            get
            {
                int count = this.NumberOfLanguages;
                // Counts of 500 or more give null; otherwise entry i is built at LanguagesAddress
                // + i * lqt.cpd, so a stride of 8 puts the second language at offset 8.
                if ((count < 500))
                {
                    Norvatec.Framework.GameObjects.LanguageKnowledge[] languages = new LanguageKnowledge[count];
                    Norvatec.Framework.IO.Address address = this.LanguagesAddress;
                    for (int i = 0; (i < count); i = (i + 1))
                    {
                        languages[i] = new LanguageKnowledge((address + (i * ((int)(this.Schema.lqt.cpd)))), this.Context);
                    }
                    return languages;
                }
                return null;
            }
        }

        public ClonedObjectCollection<Norvatec.Framework.GameObjects.NationAgreement> Agreements
        {
            get
            {
                // The collection starts at Address + lra.csw and is given lte.csc from the same
                // schema table whose offsets NationAgreement reads; a new collection is built on
                // every access.
                return new ClonedObjectCollection<NationAgreement>((this.Address + this.Schema.lra.csw), this.Schema.lte.csc, this.Context);
            }
        }

        [Newtonsoft.Json.JsonIgnore()]
        public ObjectMemoryList<Norvatec.Framework.GameObjects.PlayersTreatmentInfo> NationsTreatedAsNonForgein
        {
            get
            {
                // This list and NationsTreatedAsUE share the element parameter lta.ddx and differ
                // only in their starting offset, csx versus csy.
                return new ObjectMemoryList<PlayersTreatmentInfo>((this.Address + this.Schema.lra.csx), this.Schema.lta.ddx, this.Context);
            }
        }

        [Newtonsoft.Json.JsonIgnore()]
        public ObjectMemoryList<Norvatec.Framework.GameObjects.PlayersTreatmentInfo> NationsTreatedAsUE
        {
            get
            {
                return new ObjectMemoryList<PlayersTreatmentInfo>((this.Address + this.Schema.lra.csy), this.Schema.lta.ddx, this.Context);
            }
        }

        public int NumberOfEuroCoefficients
        {
            get
            {
                // An offset of -1 marks the field as absent and gives a count of 0; otherwise the
                // count is read with stride 4, the same step EuroCoefficients uses between
                // entries.
                if ((this.Schema.lra.csv != -1))
                {
                    return (this.Context.Status.dzy((this.Address + this.Schema.lra.csv), 4));
                }
                return 0;
            }
        }

        public System.Collections.Generic.List<Norvatec.Framework.GameObjects.EuroCoefficient> EuroCoefficients
        {
            get
            {
                System.Collections.Generic.List<Norvatec.Framework.GameObjects.EuroCoefficient> coefficients = null;
                int count = this.NumberOfEuroCoefficients;
                // Counts of 500 or more give null; otherwise a new list gets one EuroCoefficient
                // per 4-byte step from the address stored at lra.csv, so a count of 3 covers
                // offsets 0, 4 and 8, and a count of 0 gives an empty list.
                if ((count < 500))
                {
                    Norvatec.Framework.IO.Address address = this.Context.Status.dzm((this.Address + this.Schema.lra.csv));
                    coefficients = new System.Collections.Generic.List<EuroCoefficient>();
                    for (int i = 0; (i < count); i = (i + 1))
                    {
                        Norvatec.Framework.GameObjects.EuroCoefficient coefficient = new EuroCoefficient((address + (i * 4)), this.Context);
                        coefficients.Add(coefficient);
                    }
                    return coefficients;
                }
                return null;
            }
        }

        public virtual byte NumberOfNationTransferPreferences
        {
            get
            {
                // Each transfer-preference count pairs its own lra offset with a matching lsv
                // stride, and the int result is narrowed to byte, so in the default unchecked
                // context 300 would become 44.
                return ((byte)(this.Context.Status.dzy((this.Address + this.Schema.lra.csz), ((int)(this.Schema.lsv.cup)))));
            }
        }

        [Newtonsoft.Json.JsonIgnore()]
        public virtual byte NumberOfContinentTransferPreferences
        {
            get
            {
                return ((byte)(this.Context.Status.dzy((this.Address + this.Schema.lra.cta), ((int)(this.Schema.lsv.cuq)))));
            }
        }

        [Newtonsoft.Json.JsonIgnore()]
        public virtual byte NumberOfRegionTransferPreferences
        {
            get
            {
                return ((byte)(this.Context.Status.dzy((this.Address + this.Schema.lra.cto), ((int)(this.Schema.lsv.cur)))));
            }
        }

        [Newtonsoft.Json.JsonIgnore()]
        public virtual byte NumberOfTaxRules
        {
            get
            {
                // Uses a fixed stride of 24 rather than a schema value, and narrows the result to
                // byte like the transfer-preference counts.
                return ((byte)(this.Context.Status.dzy((this.Address + this.Schema.lra.ctn), 24)));
            }
        }

        public short YearAffiliatedFIFA
        {
            get
            {
                return (this.Context.Status.dzk(this.Address + this.Schema.lra.ctb));
            }
            set
            {
                this.Context.Status.eal(value, this.Address + this.Schema.lra.ctb);
            }
        }

        public short YearAffiliatedToFederation
        {
            get
            {
                return (this.Context.Status.dzk(this.Address + this.Schema.lra.ctc));
            }
            set
            {
                this.Context.Status.eal(value, this.Address + this.Schema.lra.ctc);
            }
        }

        public short YearAssociationFormed
        {
            get
            {
                return (this.Context.Status.dzk(this.Address + this.Schema.lra.ctd));
            }
            set
            {
                this.Context.Status.eal(value, this.Address + this.Schema.lra.ctd);
            }
        }

        public sbyte FaPatience
        {
            get
            {
                return (this.Context.Status.dzn(this.Address + this.Schema.lra.cte));
            }
            set
            {
                this.Context.Status.eay(value, this.Address + this.Schema.lra.cte);
            }
        }

        public byte YouthRating
        {
            get
            {
                // An offset of 0 or below means the schema has no such field: reads return 0 and
                // writes are skipped without error.
                if ((this.Schema.lra.ctf > 0))
                {
                    return (this.Context.Status.dzh(this.Address + this.Schema.lra.ctf));
                }
                return 0;
            }
            set
            {
                if ((this.Schema.lra.ctf > 0))
                {
                    this.Context.Status.eai(value, this.Address + this.Schema.lra.ctf);
                }
            }
        }

        public byte ForgeinManagerLikelihood
        {
            get
            {
                return (this.Context.Status.dzh(this.Address + this.Schema.lra.ctg));
            }
            set
            {
                this.Context.Status.eai(value, this.Address + this.Schema.lra.ctg);
            }
        }

        public byte FaFinancialPower
        {
            get
            {
                // Guarded like YouthRating by a positive offset, here cti: 0 when absent, and the
                // setter does nothing.
                if ((this.Schema.lra.cti > 0))
                {
                    return (this.Context.Status.dzh(this.Address + this.Schema.lra.cti));
                }
                return 0;
            }
            set
            {
                if ((this.Schema.lra.cti > 0))
                {
                    this.Context.Status.eai(value, this.Address + this.Schema.lra.cti);
                }
            }
        }

        private Norvatec.Framework.IO.Address StadiumAddress
        {
            get
            {
                return (this.Context.Status.dzm(this.Address + this.Schema.lra.ctq));
            }
            set
            {
                this.Context.Status.eaq(value, this.Address + this.Schema.lra.ctq);
                this.cachedStadium = null;
            }
        }

        [Newtonsoft.Json.JsonIgnore()]
        public Norvatec.Framework.GameObjects.Stadium Stadium
        {
            // Write-only: stores the given stadium's Address through StadiumAddress, which also
            // clears the cache; a null value throws when value.Address is read.
            set
            {
                this.StadiumAddress = value.Address;
                this.cachedStadium = null;
            }
        }

        public override string ToString()
        {
            return this.Name;
        }

        [Newtonsoft.Json.JsonIgnore()]
        public Norvatec.Framework.GameObjects.NationRules Rules
        {
            get
            {
                // An offset of -1 means the schema has no rules block, and null is returned.
                if ((this.Schema.lra.ctr == -1))
                {
                    return null;
                }
                // Two reads are chained: first the address stored at Address + ctr, then the
                // address stored at that location plus cts, which is where NationRules is built.
                Norvatec.Framework.IO.Address rulesAddress = this.Context.Status.dzm((this.Address
                                + this.Schema.lra.ctr));
                return new NationRules(this.Context.Status.dzm((rulesAddress
                                + this.Schema.lra.cts)), this.Context);
            }
        }

        public Norvatec.Framework.GameObjects.NationGeneratedPlayers GeneratedPlayers
        {
            get
            {
                // Built on the nation's own Address rather than on an offset, so it reads from the
                // same base as this object.
                return new NationGeneratedPlayers(this.Address, this.Context);
            }
        }
    }
}
