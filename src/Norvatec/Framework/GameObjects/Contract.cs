/*
 * Maps a contract record onto typed properties: team and person addresses, dates, wage and
 * bonuses, status bytes and a list of unhappiness motives. Money passes through CurrencyConverter
 * on each read and write. Appearance, goal and clean-sheet bonuses are not fixed fields but are
 * looked up by type in the BonusAndClause collection. Date setters drop writes that fail year
 * checks, and MonthsLeft and Happiness ignore writes.
 */
using System;
using System.Linq;
using Norvatec.Framework.IO;
using Newtonsoft.Json;

namespace Norvatec.Framework.GameObjects
{
    internal class Contract : BaseObject
    {
        /// <summary>
        /// A zero address or one not a multiple of 4 counts as no contract; e.g. 4102 % 4 = 2, so
        /// 4102 is null.
        /// </summary>
        [JsonIgnore]
        public bool IsNull => Address == 0 || Address % 4 != 0;

        public Contract(Address a, IGameEntity context) : base(a, context)
        {
        }

        [ShowInGUI(false)]
        [JsonIgnore]
        public Address TeamPointer
        {
            get => Context.Status.dzm(Address + Schema.lqo.cjz);
            set => Context.Status.eaq(value, Address + Schema.lqo.cjz);
        }

        [ShowInGUI(false)]
        [JsonIgnore]
        public Address PersonPointer
        {
            get => Context.Status.dzm(Address + Schema.lqo.cjy);
            set => Context.Status.eaq(value, Address + Schema.lqo.cjy);
        }

        public AbstractClub Club
        {
            get
            {
                // A new Team is built on TeamPointer on every read, and its Club is returned.
                var team = new Team(TeamPointer, Context);

                return team.Club;
            }
        }

        [JsonIgnore]
        public int MonthsLeft
        {
            // Recomputed from ContractExpiryDate and the game timestamp on each read; the empty
            // setter discards assignments.
            get => DateMonthExtensions.MonthsBetween(ContractExpiryDate, Context.Timestamp);
            set { }
        }

        public DateTime ContractExpiryDate
        {
            get => Context.Status.dzi(Address + Schema.lqo.ckd, true, null);
            set
            {
                // The new value needs year 1900 or from 1980, and the stored date a year of at
                // least 1900; otherwise nothing is written and no error is raised.
                if (IsValidContractDate(ContractExpiryDate, value))
                {
                    Context.Status.eak(value, Address + Schema.lqo.ckd);
                }
            }
        }

        public DateTime ContractStarted
        {
            get => Context.Status.dzi(Address + Schema.lqo.ckb, true, null);
            set
            {
                // Only save it if current value is between some range, assuming that it is a correct date and we are not about to overwrite something else
                if (IsValidContractDate(ContractStarted, value))
                {
                    Context.Status.eak(value, Address + Schema.lqo.ckb);
                }
            }
        }

        public DateTime ContractSignedDate
        {
            get => Context.Status.dzi(Address + Schema.lqo.ckc, true, null);
            set
            {
                // The signed date has its own range: only years 1901 to 2199 are written, so 1900,
                // which the other date setters accept, is rejected here.
                if (value.Year > 1900 && value.Year < 2200)
                {
                    Context.Status.eak(value, Address + Schema.lqo.ckc);
                }
            }
        }

        [JsonIgnore]
        public long AppearanceBonus
        {
            get => GetBonus(BonusAndClauseType.AppearanceFee);
            set => SetBonus(BonusAndClauseType.AppearanceFee, value);
        }

        [JsonIgnore]
        public long GoalBonus
        {
            get => GetBonus(BonusAndClauseType.GoalBonus);
            set => SetBonus(BonusAndClauseType.GoalBonus, value);
        }

        [JsonIgnore]
        public long CleanSheetBonus
        {
            get => GetBonus(BonusAndClauseType.CleanSheetBonus);
            set => SetBonus(BonusAndClauseType.CleanSheetBonus, value);
        }

        [JsonIgnore]
        public long LoyaltyBonus
        {
            get => CurrencyConverter.ConvertToLocalAmount(Context.Status.dzl(Address + Schema.lqo.ckm), false);
            set => Context.Status.ear(CurrencyConverter.ConvertToWageAmount(value, false), Address + Schema.lqo.ckm);
        }

        private long GetBonus(BonusAndClauseType type)
        {
            // Picks the first non-clause entry of the given type; a null collection or no match
            // gives 0.
            var bc = BonusAndClause?.Where(b => !b.IsClause)?.FirstOrDefault(b => b.Type == type);

            if (bc != null)
            {
                return bc.Amount;
            }

            return 0;
        }

        private void SetBonus(BonusAndClauseType type, long value)
        {
            // Only an existing entry is updated; with no entry of that type the value is dropped,
            // so these setters never add a bonus.
            var bc = BonusAndClause?.Where(b => !b.IsClause)?.FirstOrDefault(b => b.Type == type);

            if (bc != null)
            {
                bc.Amount = value;
            }
        }

        public long WagePerWeek
        {
            // The weekly wage converts with the true flag, while the loyalty bonus uses false.
            get => CurrencyConverter.ConvertToLocalAmount(Context.Status.dzl(Address + Schema.lqo.cka), true);
            set => Context.Status.ear(CurrencyConverter.ConvertToWageAmount(value, true), Address + Schema.lqo.cka);
        }

        [JsonIgnore]
        public ContractType ContractType
        {
            get => (ContractType) Context.Status.dzh(Address + Schema.lqo.ckj);
            set => Context.Status.eai((byte) value, Address + Schema.lqo.ckj);
        }

        public PlayingTime PlayingTime
        {
            get => (PlayingTime) Context.Status.dzh(Address + Schema.lqo.cke);
            set => Context.Status.eai((byte) value, Address + Schema.lqo.cke);
        }

        [ShowInGUI(false)]
        [JsonIgnore]
        public byte rawTransferStatus => Context.Status.dzh(Address + Schema.lqo.ckg);

        /// <summary>
        /// Reads the same byte as rawTransferStatus, widened to int and passed to
        /// TransferStatus.fud.
        /// </summary>
        public TransferStatus TransferStatus =>
            TransferStatus.fud((int) Context.Status.dzh(Address + Schema.lqo.ckg));

        [JsonIgnore]
        public Address UnhappinessAddress
        {
            get => Context.Status.dzm(Address + Schema.lqo.ckf);
            set => Context.Status.eaq(value, Address + Schema.lqo.ckf);
        }

        [JsonIgnore]
        public sbyte Happiness
        {
            get => Context.Status.dzn(Address + Schema.lqo.ckh);
            set { }
        }

        [JsonIgnore]
        public byte NumberOfUnhappinessMotives
        {
            // A zero UnhappinessAddress means no list and 0; otherwise the collection's SlotValue
            // is cast to byte.
            get => (byte) (UnhappinessAddress == (Address)0 ? 0 : Unhappiness.SlotValue);
            set
            {
                // Only 0 is acted on: it ends every listed motive by setting its EndDate to the
                // game time; any other value is ignored.
                if (value != 0)
                {
                    return;
                }

                if (NumberOfUnhappinessMotives <= 0)
                {
                    return;
                }

                foreach (var pu in Unhappiness)
                {
                    pu.EndDate = Context.Timestamp;
                }
            }
        }

        /// <summary>
        /// A new collection over UnhappinessAddress is built on each access; the schema value and
        /// 10 pass straight to ObjectCollection.
        /// </summary>
        [JsonIgnore]
        public ObjectCollection<PlayerUnhappiness> Unhappiness =>
            new ObjectCollection<PlayerUnhappiness>(UnhappinessAddress, Schema.lrj.dfe, 10, Context);

        [JsonIgnore]
        public byte NumberOfCurrentUnhappinessMotives
        {
            get
            {
                TimeSpan ts = new TimeSpan();
                byte retVal = 0;

                var unhappiness = Unhappiness;

                if (unhappiness != null)
                {
                    foreach (var pu in unhappiness)
                    {
                        // An EndDate of 1 Jan 1900 means open-ended and always counts; otherwise a
                        // motive counts only while its end is after the game time, e.g. at 10 Mar
                        // an end of 12 Mar counts, while 10 Mar or earlier is skipped.
                        if (!pu.EndDate.Equals(new DateTime(1900, 1, 1)))
                        {
                            ts = Context.Timestamp.Subtract(pu.EndDate);
                            if (ts.Ticks >= 0) continue;
                        }

                        retVal += 1;
                    }
                }

                return retVal;
            }
        }

        public virtual sbyte SquadNumber
        {
            // A signed byte, so only values from -128 to 127 fit.
            get => Context.Status.dzn(Address + Schema.lqo.cki);
            set => Context.Status.eay(value, Address + Schema.lqo.cki);
        }

        public JobType JobType
        {
            get => (JobType) Context.Status.dzh(Address + Schema.lqo.ckk);
            set => Context.Status.eai((byte) value, Address + Schema.lqo.ckk);
        }

        public string Job
        {
            get
            {
                var s = JobType.ToString() ?? "";

                // An enum value with no defined name formats as digits, so a numeric string gets
                // the generic Unknown text, while a named value looks up its own JobType key;
                // either falls back to "Unknown (" plus the enum text.
                bool isInt = int.TryParse(s, out _);
                if (isInt)
                {
                    s = LanguageText.GetTextOrFallback("/MainWindow/Common/Unknown/@Name", "Unknown (" + JobType + ")");
                }
                else
                {
                    s = LanguageText.GetTextOrFallback("/MainWindow/JobType/" + s + "/@Name", "Unknown (" + JobType + ")");
                }

                return s;
            }
        }

        /// <summary>
        /// Returns null here; it and BonusAndClause are virtual, so a subclass can supply its own.
        /// </summary>
        public virtual BonusAndClause GetDefaultBonusClause() => null;

        public virtual ClonedObjectCollection<BonusAndClause> BonusAndClause =>
            new ClonedObjectCollection<BonusAndClause>(Address + Schema.lqo.ckl, 8, Context);

        /// <summary>
        /// Same field as NumberOfCompetitionBonuses: dzm reads an address from it, while dzy reads
        /// a count.
        /// </summary>
        private Address CompetitionBonusesAddress => Context.Status.dzm(Address + Schema.lqo.ckn);

        [ShowInGUI(false)]
        [JsonIgnore]
        public byte NumberOfCompetitionBonuses =>
            (byte) Context.Status.dzy(Address + Schema.lqo.ckn, (int) Schema.lsk.cjx);

        private int HeaderValue => Context.Status.dzl(Address);

        /// <summary>
        /// a is the stored date and b the proposed one: b in 1975 fails, b in 1900 or 2030 passes,
        /// and then a stored year below 1900, such as year 1, still blocks the write.
        /// </summary>
        private bool IsValidContractDate(DateTime a, DateTime b)
        {
            if (b.Year != 1900 && b.Year < 1980)
                return false;
            else if (a.Year < 1900)
                return false;
            return true;
        }
    }
}
