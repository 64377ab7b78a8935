/*
 * Exposes one player held in game memory as a typed object: most properties read or write a field
 * at Address or RecordAddress plus an offset taken from Schema, going through Context.Status on
 * every access rather than holding copies. It checks that a record looks like a player, combines
 * status flags into a code, and builds contract, offer, injury and attribute wrappers from stored
 * pointers. It also swaps contract ownership between two players and rewrites relation entries for
 * registrations, nationality and international retirement. The only values kept between calls are
 * the transfer flag, set once on first read, and the positional rating, cached and refreshed by
 * game time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Norvatec.Framework.IO;
using Norvatec.Framework.Scouting;
using Newtonsoft.Json;

namespace Norvatec.Framework.GameObjects
{
    using Scout = Norvatec.Framework.Scouting.Scout;
    [Serializable]
    partial class Player:Person, IComparable<Player>
    {
        /// <summary>
        /// Bounds for Height: IsValid rejects a stored height outside them, and the Height setter
        /// passes every new value through ClampValue with them.
        /// </summary>
        protected const short MinHeight = 120;
        protected const short MaxHeight = 230;

        /// <summary>
        /// Memo for isTransfering: once transferChecked is true, hasTransfer is returned as is. A
        /// transfer that appears later is therefore not seen by this same instance.
        /// </summary>
        private bool transferChecked;
        private bool hasTransfer;
        /// <summary>
        /// Built in the constructor around this player; CurrentAbility, PotentialAbility and
        /// AskValue all read or write through it.
        /// </summary>
        private PlayerLookup ratingLookup;

        /// <summary>
        /// Last result of Scout.RatePlayerAcrossPositions, kept out of JSON. Because PlayerRating
        /// recomputes whenever this is null, setting it to null forces a fresh rating on the next
        /// read.
        /// </summary>
        [JsonIgnore]
        public PlayerRating CachedRating;

        /// <summary>
        /// Context.Timestamp at the moment CachedRating was computed; PlayerRating measures the
        /// cache's age from it.
        /// </summary>
        private DateTime ratingTimestamp;

        /// <summary>
        /// The base Person gets an address shifted by rt.Context.lps.bia.lrh.dau. Address is then
        /// set to the unshifted a, and every Schema.lrh field below is read relative to that a.
        /// </summary>
        public Player(Address a, IGameEntity rt) : base(a + rt.Context.lps.bia.lrh.dau, rt)
        {
            Address = a;
            ratingLookup = new PlayerLookup(this);
        }

        /// <summary>
        /// Bit positions 1 to 64 without 62 and 63, 62 values in all, in the same 1-based numbering
        /// that SetPreferredMove and HasPreferredMove take. The query is lazy and runs again on
        /// each enumeration.
        /// </summary>
        internal static IEnumerable<int> ValidMoveBits = Enumerable.Range(1, 64).Where(a => a != 62 && a != 63);

        /// <summary>
        /// Checks run in order and the first failure returns false. Both abilities must be in 0 to
        /// 500 and height in MinHeight to MaxHeight. A PlayerStaff passes at that point; any other
        /// player also needs a positive int at its key slot that matches one of its two neighbours.
        /// </summary>
        internal override bool IsValid()
        {
            if (!base.IsValid())
            {
                return false;
            }

            // Both abilities come from ratingLookup, and 0 and 500 are inclusive, so 500 passes
            // and 501 fails.
            var num = CurrentAbility;
            if (num < 0)
            {
                return false;
            }

            if (num > 500)
            {
                return false;
            }

            var num2 = PotentialAbility;
            if (num2 < 0)
            {
                return false;
            }

            if (num2 > 500)
            {
                return false;
            }

            var height = Height;
            if (height < MinHeight)
            {
                return false;
            }

            if (height > MaxHeight)
            {
                return false;
            }

            // PlayerStaff records skip the neighbour check below and are accepted on the ability
            // and height checks alone.
            if (this is PlayerStaff)
            {
                return true;
            }

            // Reads the int at Address and the ints one Schema.lrh.dax step after and before it.
            var num3 = Context.Status.dzl(Address);
            var num4 = Context.Status.dzl(Address + Schema.lrh.dax);
            var num5 = Context.Status.dzl(Address - Schema.lrh.dax);
            // When Context.Context.lqa is set, all three reads move forward by Context.Status.lwz.
            // The comparison that follows is the same either way.
            if (Context.Context.lqa)
            {
                num3 = Context.Status.dzl(Address + Context.Status.lwz);
                num4 = Context.Status.dzl(Address + Context.Status.lwz + Schema.lrh.dax);
                num5 = Context.Status.dzl(Address + Context.Status.lwz - Schema.lrh.dax);
            }

            if (num3 <= 0)
            {
                return false;
            }

            // Equality with either neighbour is enough. For example, 7 with neighbours 7 and 3 is
            // valid, while 7 with neighbours 5 and 3 is not.
            if (num3 == num4 || num3 == num5)
            {
                return true;
            }

            return false;
        }

        [JsonIgnore]
        [ReadOnly(true)]
        [ShowInGUI(false)]
        public virtual Address TeamAddress
        {
            // The team pointer is kept at Address plus Schema.lrh.dav. The Number and
            // RegisterUefaRelations methods key their lookups on it.
            get { return Context.Status.dzm(Address + Schema.lrh.dav); }
            set { Context.Status.eaq(value, Address + Schema.lrh.dav); }
        }

        [JsonIgnore]
        [ReadOnly(true)]
        [ShowInGUI(false)]
        public virtual Address NationalTeamAddress
        {
            get { return Context.Status.dzm(Address + Schema.lrh.dae); }
            set { Context.Status.eaq(value, Address + Schema.lrh.dae); }
        }

        [JsonIgnore]
        public Team NationalTeam
        {
            get
            {
                var nationalTeamAddress = NationalTeamAddress;
                // Only an address above zero yields a Team, so a zero or negative pointer reads as
                // no national team. The setter writes 0 for null.
                if (nationalTeamAddress > (Address)0)
                {
                    return new Team(nationalTeamAddress, Context);
                }

                return null;
            }
            set
            {
                var address = (Address)0;
                if (value != null)
                {
                    address = value.Address;
                }

                NationalTeamAddress = address;
            }
        }

        [ShowInGUI(false)]
        public virtual string PlayerStatusInformation { get { return PlayerStatusInformationValue.ToString(); } }

        /// <summary>
        /// Sums fixed weights: 10 unhappy, 20 transferring, 30 retiring, 40 banned, 50 injured, so
        /// an unhappy injured player gives 60. Sums can coincide: unhappy plus transferring gives
        /// 30, the same as retiring alone.
        /// </summary>
        [ReadOnly(true)]
        [ShowInGUI(false)]
        public int PlayerStatusInformationValue
        {
            get
            {
                var num = 0;
                if (IsUnhappy)
                {
                    num += 10;
                }

                // isTransfering is memoized per instance, so this term keeps the value from its
                // first read.
                if (isTransfering)
                {
                    num += 20;
                }

                if (IsRetiring)
                {
                    num += 30;
                }

                if (IsBanned)
                {
                    num += 40;
                }

                if (IsInjured)
                {
                    num += 50;
                }

                return num;
            }
        }

        /// <summary>
        /// Every read wraps the pointer stored at Schema.lrh.daf in a new PlayerStatus. That
        /// pointer can be zero, which AddInjury and AddUnavailability check for. The setter
        /// dereferences value, so assigning null throws.
        /// </summary>
        public virtual PlayerStatus PlayerStatus
        {
            get { return new PlayerStatus(Context.Status.dzm(Address + Schema.lrh.daf), Context); }
            set { Context.Status.eaq(value.Address, Address + Schema.lrh.daf); }
        }

        public virtual bool IsInjured
        {
            // Injured means the injury list holds at least one entry.
            get { return PlayerStatus.Injuries.Count > 0; }
            set
            {
                // Assigning true does nothing; only false acts, by calling CopyFirstToSecond on
                // the injury list.
                if (!value)
                {
                    PlayerStatus.Injuries.CopyFirstToSecond();
                }
            }
        }

        [InternationalizedName("Injury")]
        [JsonIgnore]
        public virtual PlayerInjury PlayerInjury
        {
            // Returns the first injury in the list, or null when the player is not injured.
            get
            {
                if (IsInjured)
                {
                    var list = PlayerStatus.Injuries;
                    if (list != null)
                    {
                        return list.FirstOrDefault();
                    }
                }

                return null;
            }
        }

        public virtual bool IsBanned
        {
            get
            {
                // A missing unavailability list counts as not banned. Otherwise any single entry
                // with IsBan is enough.
                var unavailability = PlayerStatus.Unavailability;
                if (unavailability == null)
                {
                    return false;
                }

                return unavailability.Any(a => a.IsBan);
            }
            set
            {
                // As with IsInjured, only false acts, through CopyFirstToSecond on the
                // unavailability list.
                if (!value)
                {
                    PlayerStatus.Unavailability.CopyFirstToSecond();
                }
            }
        }

        /// <summary>
        /// Not stored at a Schema offset here; ratingLookup.PrimaryRating is the single source, and
        /// IsValid reads the same value.
        /// </summary>
        public virtual short CurrentAbility
        {
            get
            {
                return ratingLookup.PrimaryRating;
            }
            set
            {
                ratingLookup.PrimaryRating = value;
            }
        }

        public virtual short PotentialAbility
        {
            get
            {
                return ratingLookup.SecondaryRating;
            }
            set
            {
                ratingLookup.SecondaryRating = value;
            }
        }

        public virtual long Value
        {
            // The stored amount is converted on both paths, to a local amount when read and back
            // to the stored form when written, with false passed both ways, so a write followed by
            // a read goes through both conversions.
            get { return CurrencyConverter.ConvertToLocalAmount(Context.Status.dzl(Address + Schema.lrh.dag), false); }
            set { Context.Status.ear(CurrencyConverter.ConvertToWageAmount(value, false), Address + Schema.lrh.dag); }
        }

        public virtual long AskValue
        {
            // Read from ratingLookup.mhq. Assignments are discarded and nothing is written.
            get { return ratingLookup.mhq; }
            set { }
        }

        [ShowInGUI(false)]
        public virtual DateTime JoinedClubDate
        {
            // Record fields such as this one sit at RecordAddress plus an offset that
            // Schema.lrd.cyy.cxr works out for this instance, unlike the fixed Schema.lrh offsets
            // from Address.
            get { return Context.Status.dzi(RecordAddress + Schema.lrd.cyy.cxr(this), true, null); }
            set { Context.Status.eak(value, RecordAddress + Schema.lrd.cyy.cxr(this)); }
        }

        public virtual short MatchSharpness
        {
            get { return Context.Status.dzk(Address + Schema.lrh.daj); }
            set { Context.Status.eal(value, Address + Schema.lrh.daj); }
        }

        public virtual short Condition
        {
            get { return Context.Status.dzk(Address + Schema.lrh.dai); }
            set { Context.Status.eal(value, Address + Schema.lrh.dai); }
        }

        public short GameCondition
        {
            // Weights Condition 86% and MatchSharpness 14%, then divides by 100. For Condition
            // 9000 and MatchSharpness 5000: 7740 + 700 = 8440, divided by 100 gives 84.4, which
            // rounds to 84. Math.Round rounds halves to even, so 84.5 also gives 84.
            get { return (short) Math.Round(((Condition * 0.86) + (MatchSharpness * 0.14)) / 100d); }
        }

        public virtual short Jadedness
        {
            get { return Context.Status.dzk(Address + Schema.lrh.dak); }
            set { Context.Status.eal(value, Address + Schema.lrh.dak); }
        }

        public virtual short Height
        {
            get { return Context.Status.dzk(Address + Schema.lrh.dar); }
            set
            {
                // The value goes through ClampValue with MinHeight and MaxHeight before it is
                // written. Weight, by contrast, stores whatever it is given.
                var num = ClampValue(value, MinHeight, MaxHeight);
                Context.Status.eal(num, Address + Schema.lrh.dar);
            }
        }

        public virtual short Weight
        {
            get { return Context.Status.dzk(Address + Schema.lrh.daq); }
            set { Context.Status.eal(value, Address + Schema.lrh.daq); }
        }

        public virtual byte Morale
        {
            // Morale is a single byte, so it holds 0 to 255.
            get { return Context.Status.dzh(Address + Schema.lrh.das); }
            set { Context.Status.eai(value, Address + Schema.lrh.das); }
        }

        public virtual short WorldReputation
        {
            get { return Context.Status.dzk(Address + Schema.lrh.dan); }
            set
            {
                // Each of the three reputation setters passes its value through ClampValue with 1
                // and 20000 before storing it.
                var num = ClampValue(value, (short) 1, (short) 20000);
                Context.Status.eal(num, Address + Schema.lrh.dan);
            }
        }

        public virtual short CurrentReputation
        {
            get { return Context.Status.dzk(Address + Schema.lrh.dam); }
            set
            {
                var num = ClampValue(value, (short) 1, (short) 20000);
                Context.Status.eal(num, Address + Schema.lrh.dam);
            }
        }

        public virtual short HomeReputation
        {
            get { return Context.Status.dzk(Address + Schema.lrh.dal); }
            set
            {
                var num = ClampValue(value, (short) 1, (short) 20000);
                Context.Status.eal(num, Address + Schema.lrh.dal);
            }
        }

        [JsonIgnore]
        public override List<Contract> Contracts
        {
            get
            {
                // Starts from whatever base.Contracts returns and appends the loan and future
                // contracts to that list. Each read therefore also scans the contract offers
                // through FutureContract.
                var list = base.Contracts;
                if (LoanContract != null)
                {
                    list.Add(LoanContract);
                }

                var futureContract = FutureContract;
                if (futureContract != null)
                {
                    list.Add(futureContract);
                }

                return list;
            }
        }

        /// <summary>
        /// Exchanges contract data between this player and player: main contract address, the three
        /// offer slots and OtherContracts. Every contract on each side is then re-pointed at its
        /// new owner's RecordAddress. Returns false when this is a PlayerStaff or when anything
        /// throws. Writes made before an exception stay in place.
        /// </summary>
        public bool MergeContractsFrom(Player player)
        {
            var flag = false;
            try
            {
                // Only this instance is checked for PlayerStaff, not the player passed in.
                if (this is PlayerStaff)
                {
                    return false;
                }

                // All of this player's values are captured before any write. Writing player's
                // values first would otherwise overwrite them before they could be handed across.
                var contractAddress = ContractAddress;

                var contractOffers = ContractOffers;
                // The locals take First, Third, Second in that order, and the writes below use the
                // same pairing, so each slot keeps its position.
                var address = contractOffers.FirstAddress;
                var address2 = contractOffers.ThirdAddress;
                var address3 = contractOffers.SecondAddress;

                var otherContracts = OtherContracts;
                var playerContractAddress = player.ContractAddress;

                var playerOffers = player.ContractOffers;
                var address4 = playerOffers.FirstAddress;
                var address5 = playerOffers.ThirdAddress;
                var address6 = playerOffers.SecondAddress;

                var playerOtherContracts = player.OtherContracts;

                ContractAddress = playerContractAddress;
                ContractOffers.FirstAddress = address4;
                ContractOffers.ThirdAddress = address5;
                ContractOffers.SecondAddress = address6;

                player.ContractAddress = contractAddress;
                player.ContractOffers.FirstAddress = address;
                player.ContractOffers.ThirdAddress = address2;
                player.ContractOffers.SecondAddress = address3;

                OtherContracts = playerOtherContracts;
                player.OtherContracts = otherContracts;

                // Contracts is read after the swap, so each list already reflects the new
                // ownership when PersonPointer is updated.
                var list = Contracts;
                var list2 = player.Contracts;
                foreach (var contract in list)
                {
                    contract.PersonPointer = RecordAddress;
                }

                foreach (var contract in list2)
                {
                    contract.PersonPointer = player.RecordAddress;
                }

                // Reached only when every step above has run without throwing.
                flag = true;
            }
            catch (Exception)
            {
            }

            return flag;
        }

        [ShowInGUI(false)]
        [JsonIgnore]
        public virtual bool HasFutureContract
        {
            get
            {
                var futureContract = FutureContract;
                // A wrapper that exists but reports IsNull counts as no future contract.
                if (futureContract != null && !futureContract.IsNull)
                {
                    return true;
                }

                return false;
            }
        }

        [ShowInGUI(false)]
        [JsonIgnore]
        public virtual bool HasLoanContract
        {
            get
            {
                var loanContract = LoanContract;
                if (loanContract != null && !loanContract.IsNull)
                {
                    return true;
                }

                return false;
            }
        }

        [InternationalizedName("LoanContract")]
        public virtual LoanContract LoanContract
        {
            get
            {
                // Returns null, rather than an empty wrapper, when OtherContracts has no loan or
                // the loan reports IsNull.
                var loan = OtherContracts.Loan;
                if (loan != null && !loan.IsNull)
                {
                    return loan;
                }

                return null;
            }
        }

        [JsonIgnore]
        public Transfer Transfer
        {
            // A new wrapper over RecordAddress on every read.
            get { return new Transfer(RecordAddress, Context); }
        }

        public bool isTransfering
        {
            get
            {
                if (transferChecked)
                {
                    return hasTransfer;
                }

                transferChecked = true;
                // Reports a transfer only when the wrapper's Date and Details are both non-null.
                // The result is cached through transferChecked and hasTransfer.
                if (Transfer == null || Transfer.Date == null || Transfer.Details == null)
                {
                    hasTransfer = false;
                    return hasTransfer;
                }

                hasTransfer = true;
                return hasTransfer;
            }
        }

        public ObjectMemoryList<PlayerOffer> ContractOffers
        {
            // Wraps the offer list stored at RecordAddress plus the cyp offset.
            get { return new ObjectMemoryList<PlayerOffer>(RecordAddress + Schema.lrd.cyp.cxr(this), 0, Context); }
            set
            {
                // The setter copies the three slot addresses into the existing list rather than
                // moving the list, so the list keeps its location in the record.
                var contractOffers = ContractOffers;
                contractOffers.FirstAddress = value.FirstAddress;
                contractOffers.SecondAddress = value.SecondAddress;
                contractOffers.ThirdAddress = value.ThirdAddress;
            }
        }

        public NativeArray<int> TransferOffers
        {
            // Fixed at four int entries starting at the cyq offset.
            get { return new NativeArray<int>(RecordAddress + Schema.lrd.cyq.cxr(this), 4, Context); }
        }

        [ShowInGUI(false)]
        [JsonIgnore]
        public Contract FutureContract
        {
            get
            {
                var contractOffers = ContractOffers;
                // The first offer whose OfferStatus equals (OfferStatusEnum) 2 supplies the
                // contract; with no such offer the result is null.
                var playerOffer = contractOffers == null
                    ? null
                    : contractOffers.FirstOrDefault(offer => offer.OfferStatus == (OfferStatusEnum) 2);
                if (playerOffer != null)
                {
                    return playerOffer.Contract;
                }

                return null;
            }
        }

        public PlayerRating PlayerRating
        {
            get
            {
                // First read: rates the player across positions and records the time of that
                // rating.
                if (CachedRating == null)
                {
                    var playerStatic = new PlayerStatic(this);
                    ratingTimestamp = Context.Timestamp;
                    CachedRating = Scout.RatePlayerAcrossPositions(ref playerStatic);
                    return CachedRating;
                }

                var dateTime = Context.Timestamp;
                // The rating is reused while the elapsed ticks, read as a date counted from 1
                // January of year 1, fall in January to March. For example, 40 days elapsed gives
                // February, so the cache is kept; 100 days gives April, so the player is rated
                // again. If the game clock is behind ratingTimestamp, the player is rated again.
                var dateTime2 = new DateTime(Math.Max(0L, dateTime.Ticks - ratingTimestamp.Ticks));
                // The second test covers a game clock that has moved backwards: the elapsed ticks
                // are clamped to zero, so without it the cache would look fresh.
                if (dateTime >= ratingTimestamp && dateTime2.Month <= 3)
                {
                    return CachedRating;
                }

                // Stale or out-of-order cache: rate again and restart the timer from now.
                var @static = new PlayerStatic(this);
                ratingTimestamp = Context.Timestamp;
                CachedRating = Scout.RatePlayerAcrossPositions(ref @static);
                return CachedRating;
            }
        }

        public PlayerPositionalRating GetPositionalRating(EnumPlayerPositions position)
        {
            // Not cached; each call builds a new PlayerStatic snapshot and rates for the single
            // position.
            var @static = new PlayerStatic(this);
            return Scout.RatePlayerForPlayerPosition(@static, position);
        }

        public virtual GoalKeeperAttributes GoalKeeperAttributes
        {
            // Each attribute group below is a new wrapper over this player's Address on every
            // read, so no copy is held here between reads.
            get { return new GoalKeeperAttributes(Address, Context); }
        }

        public virtual MentalAttributes MentalAttributes
        {
            get { return new MentalAttributes(Address, Context); }
        }

        public virtual PhysicalAttributes PhysicalAttributes
        {
            get { return new PhysicalAttributes(Address, Context); }
        }

        public virtual HiddenAttributes HiddenAttributes
        {
            get { return new HiddenAttributes(Address, Context); }
        }

        public virtual TechnicalAttributes TechnicalAttributes
        {
            get { return new TechnicalAttributes(Address, Context); }
        }

        public virtual Positions Positions
        {
            get { return new Positions(Address, Context); }
        }

        public virtual long PreferedMoves
        {
            // A 64-bit mask held in the record; move n is bit n - 1.
            get { return Context.Status.dzr(RecordAddress + Schema.lrd.cyv.cxr(this)); }
            set { Context.Status.eat(value, RecordAddress + Schema.lrd.cyv.cxr(this)); }
        }

        [ShowInGUI(false)]
        public void SetPreferredMove(int value, bool flag)
        {
            // Move 3 gives shift 2 and mask 4. Setting ORs the mask in, clearing ANDs with its
            // complement, and each path reads PreferedMoves and writes it back. A value of 0 gives
            // shift -1, which C# masks to 63 for a long, so it touches the top bit.
            var num = value - 1;
            var num2 = 1L << num;
            if (flag)
            {
                PreferedMoves |= num2;
                return;
            }

            PreferedMoves &= ~num2;
        }

        [ShowInGUI(false)]
        public bool HasPreferredMove(int value)
        {
            // For moves 1 to 63, 2 raised to value - 1 is the same single-bit mask that
            // SetPreferredMove uses. The bit is reported as set only when that whole mask is
            // present.
            var num = (long) Math.Pow(2.0, value - 1);
            if ((PreferedMoves & num) == num)
            {
                return true;
            }

            return false;
        }

        public virtual long Clausules_MinimumFeeRelease
        {
            get
            {
                // Every missing piece yields -1: no contract, null contract, null or empty clause
                // list, or no MinimumFeeReleaseClause. Otherwise the result is the Amount of the
                // first such clause.
                if (HasContract)
                {
                    var contract = Contract;
                    if (contract != null)
                    {
                        var bonusAndClauses = contract.BonusAndClause;
                        if (bonusAndClauses != null)
                        {
                            var bonusAndClause = contract.BonusAndClause;
                            if (bonusAndClause.Count > 0)
                            {
                                var clause =
                                    bonusAndClause.FirstOrDefault(a => a.Type == BonusAndClauseType.MinimumFeeReleaseClause);
                                if (clause != null)
                                {
                                    return clause.Amount;
                                }

                                return -1;
                            }

                            return -1;
                        }

                        return -1;
                    }

                    return -1;
                }

                return -1;
            }
        }

        [ReadOnly(true)]
        [ShowInGUI(false)]
        public virtual bool DeclaredForNation
        {
            get
            {
                // Only a stored byte of exactly 1 reads as true, so 2 reads as false. The setter
                // writes only 1 or 0.
                if (Context.Status.dzh(Address + Schema.lrh.dat) == 1)
                {
                    return true;
                }

                return false;
            }
            set
            {
                if (value)
                {
                    Context.Status.eai(1, Address + Schema.lrh.dat);
                    return;
                }

                Context.Status.eai(0, Address + Schema.lrh.dat);
            }
        }

        [ReadOnly(true)]
        [ShowInGUI(false)]
        public bool HasInternationalRetirement
        {
            get
            {
                // True when any relation is a RetiredFromInternationalFootballRelation. A null
                // relation list reads as false.
                var relations = Information.Relations;
                if (relations != null && relations
                    .FirstOrDefault(a => a is RetiredFromInternationalFootballRelation) != null)
                {
                    return true;
                }

                return false;
            }
            set
            {
                var relations = Information.Relations;
                if (relations == null)
                {
                    return;
                }

                // When a retirement relation exists, false turns it through CreateSubTypeRelation
                // into LikesClub aimed at the contract club, or at the first club in Context.mfa
                // when there is no contract, with Value 1. True leaves it unchanged.
                var relation =
                    relations.FirstOrDefault(a => a is RetiredFromInternationalFootballRelation);
                if (relation != null)
                {
                    if (!value)
                    {
                        relation = relation.CreateSubTypeRelation(RelationSubType.LikesClub);
                        relation.ObjectAddress = HasContract
                            ? Contract.Club.Address
                            : Context.mfa.FirstOrDefault().Address;
                        relation.Value = 1;
                    }

                    return;
                }

                // With no retirement relation, clearing the flag needs no change.
                if (!value)
                {
                    return;
                }

                // To set the flag, an existing entry is reused: an UnknownTypeRelation first,
                // otherwise the first relation that is not a registration, formed-at or
                // other-nationality one. With neither available nothing is changed.
                relation =
                    relations.FirstOrDefault(a => a is UnknownTypeRelation) ??
                    relations.FirstOrDefault(a => !(a is CompetitionRegistrationRelation) &&
                                                  !(a is LeagueRegistrationRelation) &&
                                                  !(a is FormedAtClubRelation) &&
                                                  !(a is FormedAtCountryRelation) &&
                                                  !(a is OtherNationalityRelation));
                if (relation == null)
                {
                    return;
                }

                relation.CreateSubTypeRelation(RelationSubType.RetiredFromInternationalFootball);
            }
        }

        [ShowInGUI(false)]
        public int InternationalRetirementDateAddress
        {
            // Uses the literal offset 44 from Address rather than a Schema offset.
            get { return Context.Status.dzl(Address + 44); }
            set { Context.Status.ear(value, Address + 44); }
        }

        [InternationalizedName("SquadNumber")]
        public sbyte Number
        {
            get
            {
                // Without a team pointer above zero the squad number is -2.
                var teamAddress = TeamAddress;
                if (teamAddress > (Address)0)
                {
                    var information = Information;
                    if (information.Relations != null &&
                        information.RelationsTotal > 0)
                    {
                        using (var enumerator = information.Relations.GetEnumerator())
                        {
                            // The league registration relation for the current team takes
                            // priority; its Value is returned as an sbyte.
                            while (enumerator.MoveNext())
                            {
                                var relation = enumerator.Current;
                                if (relation is LeagueRegistrationRelation)
                                {
                                    if (relation.ObjectAddress == teamAddress)
                                    {
                                        return (sbyte) relation.Value;
                                    }
                                }
                            }
                        }
                    }

                    // Next come the loan contract's squad number, then the main contract's, and -2
                    // when neither exists.
                    if (HasLoanContract && !LoanContract.IsNull)
                    {
                        return LoanContract.SquadNumber;
                    }

                    if (HasContract && !Contract.IsNull)
                    {
                        return Contract.SquadNumber;
                    }

                    return -2;
                }

                return -2;
            }
            set
            {
                var teamAddress = TeamAddress;
                if (teamAddress > (Address)0)
                {
                    // The setter writes to the loan contract and the main contract when each is
                    // present, so both can change in one assignment.
                    if (HasLoanContract && !LoanContract.IsNull)
                    {
                        LoanContract.SquadNumber = value;
                    }

                    if (HasContract && !Contract.IsNull)
                    {
                        Contract.SquadNumber = value;
                    }

                    var information = Information;
                    if (information.Relations != null &&
                        information.RelationsTotal > 0)
                    {
                        var relations = information.Relations;
                        // An existing league registration for this team gets the new number and
                        // the setter stops there.
                        var relation =
                            relations.FirstOrDefault(a => a.ObjectAddress == teamAddress && a is LeagueRegistrationRelation);
                        if (relation != null)
                        {
                            relation.Value = (byte) value;
                            return;
                        }

                        // Failing that, the first league registration is moved to this team, but
                        // only when the team address is above 1000.
                        relation =
                            relations.FirstOrDefault(a => a is LeagueRegistrationRelation);
                        if (relation != null && teamAddress > (Address)1000)
                        {
                            relation.ObjectAddress = teamAddress;
                            relation.Value = (byte) value;
                        }
                    }
                }
            }
        }

        [ShowInGUI(false)]
        public virtual DateTime JoinedCountry
        {
            get { return Context.Status.dzi(RecordAddress + Schema.lrd.cyz.cxr(this), true, null); }
            set { Context.Status.eak(value, RecordAddress + Schema.lrd.cyz.cxr(this)); }
        }

        private Team GetCurrentTeam()
        {
            // Null when the team pointer is invalid or no entry in Context.mfb has that address.
            Address teamAddress = TeamAddress;
            if (!teamAddress.IsValidPointer())
            {
                return null;
            }

            return Context.mfb.FirstOrDefault(a => a.Address == teamAddress);
        }

        public virtual short DaysInCountry
        {
            get
            {
                // -1 when no current team, club or nation can be found.
                short num = -1;
                var nation = GetCurrentTeam()?.Club?.Nation;
                if (nation == null)
                {
                    return num;
                }

                // For Continuous nations the count is whole days since JoinedCountry, truncated by
                // the cast to short. A timestamp 10.7 days later gives 10.
                if (nation.GainNationalityType == GainNationalityType.Continuous)
                {
                    var timeSpan = Context.Timestamp.Subtract(JoinedCountry);
                    return (short) timeSpan.TotalDays;
                }

                // Other nations use DaysPassed from the last CountriesLivedIn entry that
                // LivedAtClubOf matches against nation.Address, and -1 when none matches.
                var livedInCountry = Information.CountriesLivedIn
                    ?.LastOrDefault(a => LivedAtClubOf(a, nation.Address));
                if (livedInCountry != null)
                {
                    num = livedInCountry.DaysPassed;
                }

                return num;
            }
            // Does nothing when no nation is found. For Continuous nations, JoinedCountry is set
            // to now minus value days, so the getter then returns value.
            set
            {
                var nation = GetCurrentTeam()?.Club?.Nation;

                if (nation != null)
                {
                    if (nation.GainNationalityType != GainNationalityType.Continuous)
                    {
                        var num = 0;
                        var num2 = TeamAddress;
                        // Two entries are looked up: the last one LivedAtClubOf matches against
                        // the nation, and the last one for the current team.
                        var lastOrDefault =
                            Information.CountriesLivedIn?.LastOrDefault(a => LivedAtClubOf(a, nation.Address));
                        var lastOrDefault2 = Information.CountriesLivedIn?.LastOrDefault(a => a.TeamAddress == num2);
                        if (lastOrDefault != null)
                        {
                            // The nation entry takes the new value, and the team entry is shifted
                            // by the same difference and floored at 0. For example, nation entry
                            // 100 and value 130 give a difference of 30, so a team entry of 50
                            // becomes 80, while one of 10 with value 70 gives -30, which ends at
                            // 0.
                            num = value - lastOrDefault.DaysPassed;
                            lastOrDefault.DaysPassed = value;
                        }

                        if (lastOrDefault2 != null)
                        {
                            lastOrDefault2.DaysPassed =
                                (short) Math.Max(0, lastOrDefault2.DaysPassed + num);
                        }
                    }
                    else
                    {
                        JoinedCountry = Context.Timestamp.AddDays(-value);
                    }
                }
            }
        }

        private bool LivedAtClubOf(LivedInCountry livedInCountry, Address clubAddress)
        {
            // True only when the entry has a team and that team's Club.Address equals the given
            // address.
            var team = livedInCountry.Team;
            return team != null && team.Club.Address == clubAddress;
        }

        [JsonIgnore]
        public virtual List<Club> InterestedClubs
        {
            get
            {
                // An offset of 0 means this layout has no interested-clubs field, so the result is
                // empty and InterestedClubIds is not read.
                if (Schema.lrd.cyw.cxr(this) == 0)
                {
                    return new List<Club>();
                }

                // Keeps the clubs in Context.mfa whose RowID appears in InterestedClubIds, so the
                // ids are RowIDs, not memory addresses.
                var list = InterestedClubIds;
                var list2 = Context.mfa.FindAll(a => list.Contains(a.RowID));
                if (list2 != null)
                {
                    return list2;
                }

                return new List<Club>();
            }
        }

        [JsonIgnore]
        public virtual string InterestedClubsString
        {
            get
            {
                // Joins ShortName values with a bare comma and no spaces, for example "A,B". No
                // clubs gives an empty string.
                var interestedClubs = InterestedClubs;
                var text = "";
                var num = 0;
                using (var enumerator = interestedClubs.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        var club = enumerator.Current;
                        if (num == 0)
                        {
                            text += club.ShortName;
                        }
                        else
                        {
                            text = text + "," + club.ShortName;
                        }

                        num++;
                    }
                }

                return text;
            }
        }

        [JsonIgnore]
        public virtual int NumberOfInterestedClubs
        {
            get
            {
                // The count is read straight from memory rather than from InterestedClubIds.
                if (Schema.lrd.cyw.cxr(this) == 0)
                {
                    return 0;
                }

                return Context.Status.dzy(RecordAddress + Schema.lrd.cyw.cxr(this), 4);
            }
        }

        public virtual PlayerTacticalFamiliarity TacticalFamiliarity
        {
            get
            {
                // Null unless the stored pointer passes IsValidPointer.
                var address = Context.Status.dzm(Address + Schema.lrh.day);
                if (address.IsValidPointer())
                {
                    return new PlayerTacticalFamiliarity(address, Context);
                }

                return null;
            }
        }

        [ReadOnly(true)]
        [ShowInGUI(false)]
        [JsonIgnore]
        public Address AgentAddress
        {
            // Read-only here; writes to the same field go through the Agent setter.
            get { return Context.Status.dzm(RecordAddress + Schema.lrd.cyx.cxr(this)); }
        }

        public Club PreviousClub
        {
            get
            {
                // An offset of 0 means the layout has no previous-club field: the getter returns
                // null and the setter writes nothing.
                var previousClubOffset = Schema.lrd.cyo.cxr(this);
                if (previousClubOffset != 0)
                {
                    var address =
                        Context.Status.dzm(RecordAddress + Schema.lrd.cyo.cxr(this));
                    if (address > Address.Zero)
                    {
                        return new Club(address, Context);
                    }
                }

                return null;
            }
            set
            {
                var previousClubOffset = Schema.lrd.cyo.cxr(this);
                if (previousClubOffset == 0)
                {
                    return;
                }

                var address = value != null ? value.Address : Address.Zero;
                Context.Status.eaq(address, RecordAddress + Schema.lrd.cyo.cxr(this));
            }
        }

        [JsonIgnore]
        public Agent Agent
        {
            get
            {
                var agentAddress = AgentAddress;
                // A zero pointer means no agent; the setter stores 0 for null.
                if (agentAddress == (Address)0)
                {
                    return null;
                }

                return new Agent(agentAddress, Context);
            }
            set
            {
                var address = value != null ? value.Address : (Address)0;
                Context.Status.eaq(address, RecordAddress + Schema.lrd.cyx.cxr(this));
            }
        }

        public virtual bool ContainsInterestedClub(int a)
        {
            // Same guard as InterestedClubs; a is compared against the RowID values held in
            // InterestedClubIds.
            if (Schema.lrd.cyw.cxr(this) == 0)
            {
                return false;
            }

            var interestedClubs = InterestedClubIds;
            if (interestedClubs == null)
            {
                return false;
            }

            return interestedClubs.Any(clubId => clubId == a);
        }

        /// <summary>
        /// Makes sure the player has a UEFA registration relation aimed at the current team.
        /// Returns false when the relation list is missing or empty, or when no such relation
        /// exists at the end.
        /// </summary>
        public bool RegisterUefaRelations()
        {
            var information = Information;
            if (this == null)
            {
                return false;
            }

            if (information.Relations == null)
            {
                return false;
            }

            if (information.RelationsTotal <= 0)
            {
                return false;
            }

            Relation relation = null;
            var found = false;
            var relations = information.Relations;
            // The first UEFARegistration found is retargeted to the team and the scan stops.
            // League and squad registrations are skipped. Any other relation seen before the stop
            // becomes the candidate, the last one seen winning.
            foreach (var current in relations)
            {
                switch (current.SubType)
                {
                    case RelationSubType.UEFARegistration:
                        current.ObjectAddress = TeamAddress;
                        found = true;
                        break;
                    case RelationSubType.LeagueRegistration:
                    case RelationSubType.SquadRegistration:
                        break;
                    default:
                        relation = current;
                        break;
                }

                if (found)
                {
                    break;
                }
            }

            // With no UEFA entry, the candidate is converted into one aimed at the team. When
            // every relation is a league or squad registration there is no candidate, and the
            // lookup below returns null.
            if (!found && relation != null)
            {
                relation.CreateSubTypeRelation(RelationSubType.UEFARegistration);
                relation.ObjectAddress = TeamAddress;
            }

            var uefaRelation = Information.Relations.FindItem(IsUefaRegistrationForTeam);
            if (uefaRelation == null)
            {
                return false;
            }

            relation = null;
            relations = Information.Relations;
            // Scans from the end for the last relation that is not a league or squad registration.
            for (var num = relations.Count - 1; num >= 0; num--)
            {
                if (relations[num].SubType == RelationSubType.LeagueRegistration ||
                    relations[num].SubType == RelationSubType.SquadRegistration)
                {
                    continue;
                }

                relation = relations[num];
                break;
            }

            Relation.IsSameRelation(uefaRelation, relation);
            // Returns true once a UEFA registration for the current team exists.
            return true;
        }

        public void UpdateCountryRelations()
        {
            var information = Information;
            if (this == null)
            {
                return;
            }

            var relations = information.Relations;
            if (relations == null || information.RelationsTotal <= 0)
            {
                return;
            }

            // Only the first InternationalWithdrawalRelation is touched. It becomes LikesPerson
            // aimed at this player's own Address with Value 100; with none, nothing changes.
            var relation = Information.Relations.FindItem(a => a is InternationalWithdrawalRelation);
            if (relation == null)
            {
                return;
            }

            relation = relation.CreateSubTypeRelation(RelationSubType.LikesPerson);
            relation.ObjectAddress = Address;
            relation.Value = 100;
        }

        public bool UpdateNationalityRelations()
        {
            if (!HasContract)
            {
                return false;
            }

            var information = Information;
            if (this == null)
            {
                return false;
            }

            if (information.Relations == null || information.RelationsTotal <= 0)
            {
                return false;
            }

            // The target nation is the loan club's when there is a loan, otherwise the main
            // contract club's.
            var address = HasLoanContract
                ? ((Club)(object)LoanContract.Club).Nation.Address
                : ((Club)(object)Contract.Club).Nation.Address;
            var relations = information.Relations;
            var subType = RelationSubtypeResolver.GetCountryRelationSubtype(this);
            // A FormedAtCountry relation that already has the resolved subtype is only retargeted.
            var relation = relations.FirstOrDefault(a =>
                a.Type == RelationType.FormedAtCountry && a.SubType == subType);
            if (relation != null)
            {
                relation.ObjectAddress = address;
                return true;
            }

            // Otherwise it reuses the first FormedAtCountry relation, or else the first relation
            // of any kind, converts it to the subtype and sets a Country target with Value 1. Only
            // an empty list returns false here.
            relation = relations.FirstOrDefault(a => a.Type == RelationType.FormedAtCountry) ??
                       relations.FirstOrDefault();
            if (relation == null)
            {
                return false;
            }

            relation.CreateSubTypeRelation(subType);
            relation.ObjectAddress = address;
            relation.ObjectType = RelationObjectType.Country;
            relation.Value = 1;
            return true;
        }

        /// <summary>
        /// Club counterpart of UpdateNationalityRelations. It always targets the main contract
        /// club, even during a loan, and writes a Club target with Value 0.
        /// </summary>
        public bool UpdateNationalityRelationsAlt()
        {
            if (!HasContract)
            {
                return false;
            }

            var information = Information;
            if (this == null)
            {
                return false;
            }

            if (information.Relations == null || information.RelationsTotal <= 0)
            {
                return false;
            }

            var address = Contract.Club.Address;
            var relations = information.Relations;
            var subType = RelationSubtypeResolver.GetClubRelationSubtype(this);
            var relation = relations.FirstOrDefault(a =>
                a.Type == RelationType.FormedAtClub && a.SubType == subType);
            if (relation != null)
            {
                relation.ObjectAddress = address;
                return true;
            }

            relation = relations.FirstOrDefault(a => a.Type == RelationType.FormedAtClub) ??
                       relations.FirstOrDefault();
            if (relation == null)
            {
                return false;
            }

            relation.CreateSubTypeRelation(subType);
            relation.ObjectAddress = address;
            relation.ObjectType = RelationObjectType.Club;
            relation.Value = 0;
            return true;
        }

        public bool HasNationalityRelation()
        {
            var hasContract = HasContract;
            if (hasContract == false)
            {
                return false;
            }

            var information = Information;

            if (information.RelationsTotal <= 0)
            {
                return false;
            }

            if (information.Relations == null)
            {
                return false;
            }

            // Checks what UpdateNationalityRelations writes: a FormedAtCountryRelation aimed at
            // the loan or contract club's nation with the resolver's subtype.
            var list = information.Relations.FindAllItems(a => a is FormedAtCountryRelation);
            if (list == null || list.Count == 0)
            {
                return false;
            }

            var nationAddress = HasLoanContract
                ? ((Club)(object)LoanContract.Club).Nation.Address
                : ((Club)(object)Contract.Club).Nation.Address;
            var subType = RelationSubtypeResolver.GetCountryRelationSubtype(this);
            return list.Any(a => a.ObjectAddress == nationAddress && a.SubType == subType);
        }

        public bool HasRegistrationRelation()
        {
            if (!HasContract)
            {
                return false;
            }

            var information = Information;

            if (information.RelationsTotal <= 0)
            {
                return false;
            }

            if (information.Relations == null)
            {
                return false;
            }

            // Checks what UpdateNationalityRelationsAlt writes: a FormedAtClubRelation aimed at
            // the main contract club with the resolver's club subtype.
            var list = information.Relations.FindAllItems(a => a is FormedAtClubRelation);
            if (list == null || list.Count == 0)
            {
                return false;
            }

            var clubAddress = Contract.Club.Address;
            var subType = RelationSubtypeResolver.GetClubRelationSubtype(this);
            return list.Any(a => a.ObjectAddress == clubAddress && a.SubType == subType);
        }

        [JsonIgnore]
        public TrainingNewPosition NewPositionsTraining
        {
            get
            {
                // A non-positive offset means the layout has no such field, so the result is null.
                if (Schema.lrh.daw <= 0)
                {
                    return null;
                }

                var address = Context.Status.dzm(Address + Schema.lrh.daw);
                if (address.IsValidPointer())
                {
                    return new TrainingNewPosition(address, Context);
                }

                return null;
            }
        }

        internal void ClearNewPositionsTraining()
        {
            // Writes a zero pointer at Schema.lrh.daw.
            Context.Status.eaq(Address.Zero, Address + Schema.lrh.daw);
        }

        internal bool IsRegisteredWithClub(Club club)
        {
            if (club == null)
            {
                return false;
            }

            var relations = Information.Relations;
            if (relations == null || relations.Count == 0)
            {
                return false;
            }

            // At least one FormedAtClubRelation is required. A direct match on the club's address
            // wins first.
            var list = relations.FindAllItems(a => a is FormedAtClubRelation);
            if (list.Count == 0)
            {
                return false;
            }

            if (list.Any(a => a.ObjectAddress == club.Address))
            {
                return true;
            }

            var teams = club.Teams;
            if (teams == null || !teams.Any())
            {
                return false;
            }

            // Failing that, a relation of any type aimed at one of the club's teams also counts.
            foreach (var team in teams)
            {
                var teamAddress = team.Address;
                if (relations.Any(a => a.ObjectAddress == teamAddress))
                {
                    return true;
                }
            }

            return false;
        }

        internal bool HasRelationWithNation(Nation nation)
        {
            var relations = Information.Relations;
            if (relations == null || relations.Count == 0)
            {
                return false;
            }

            var nationAddress = nation.Address;
            // True only for a FormedAtCountryRelation aimed at the nation's address.
            if (relations.ContainsItem(a => a is FormedAtCountryRelation && a.ObjectAddress == nationAddress))
            {
                return true;
            }

            return false;
        }

        public override int CompareTo(object obj)
        {
            // Orders by DisplayedName. A non-Player argument throws InvalidCastException from the
            // cast.
            Player player = (Player) obj;
            return DisplayedName.CompareTo(player.DisplayedName);
        }

        internal PlayerInjury AddInjury(PlayerInjury injury)
        {
            // With no status block yet, one is obtained from Context.Status using Schema.lsl.ddo
            // and its address is stored before the injury is added.
            if (PlayerStatus.Address == Address.Zero)
            {
                var address = Context.Status.__n21f705f79adcf02126fa21af((uint) Schema.lsl.ddo);
                PlayerStatus = new PlayerStatus(address, Context);
            }

            var playerInjury =
                PlayerStatus.Injuries.AllocateNewObject(injury);
            // A zero address from AllocateNewObject yields null rather than a wrapper.
            if (playerInjury != Address.Zero)
            {
                return new PlayerInjury(playerInjury, Context);
            }

            return null;
        }

        internal PlayerUnavailability AddUnavailability(PlayerUnavailability unavailability)
        {
            // Same lazy status-block step as AddInjury, so either method can be the first to run.
            if (PlayerStatus.Address == Address.Zero)
            {
                var address = Context.Status.__n21f705f79adcf02126fa21af((uint) Schema.lsl.ddo);
                PlayerStatus = new PlayerStatus(address, Context);
            }

            var playerUnavailability2 =
                PlayerStatus.Unavailability.AllocateNewObject(unavailability);
            if (playerUnavailability2 != Address.Zero)
            {
                return new PlayerUnavailability(playerUnavailability2, Context);
            }

            return null;
        }

        public int CompareTo(Player obj2)
        {
            // Same name-based ordering as CompareTo(object), for typed comparisons.
            return DisplayedName.CompareTo(obj2.DisplayedName);
        }

        public virtual bool IsFrozen
        {
            get
            {
                // False when FreezeManager has no instance; otherwise that instance decides.
                var freezer = FreezeManager.GetInstance();
                if (freezer == null)
                {
                    return false;
                }

                return freezer.IsFrozen(this);
            }
        }

        private bool IsUefaRegistrationForTeam(Relation relation)
        {
            // Predicate for RegisterUefaRelations: a UEFARegistration aimed at the current
            // TeamAddress.
            return relation.SubType == RelationSubType.UEFARegistration &&
                   relation.ObjectAddress == TeamAddress;
        }
    }
}
