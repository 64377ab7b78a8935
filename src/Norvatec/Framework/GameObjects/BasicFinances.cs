/*
 * Wraps a club's basic finance block in game memory as typed properties that read and write at
 * fixed offsets from MemoryAddress through GameContext.Processor. Balance is the one value that
 * goes through a cached update flag plus the encoding provider; all other stored fields are plain
 * byte or date reads. The class implements several finance interfaces, and many of those members
 * are virtual stubs here that return defaults and drop writes. A subtype can override them with
 * real storage, alongside FinancesType.
 */
using Norvatec.Framework.GameObjects.Enums;
using Norvatec.Framework.IO;
using System;

namespace Norvatec.Framework.GameObjects
{
    internal class BasicFinances : BaseObject, IFinances, IClubBalance, ITransferEmbargo, IFinancialFairPlay
    {
        /// <summary>
        /// Holds the encoded balance. It is created with this object and the context so that
        /// Balance reads and writes pass through its CachedValue rather than touching memory
        /// directly.
        /// </summary>
        private readonly IntegerWithCachedUpdateFlag integerCacheFlag;

        public BasicFinances(Address memoryAddress, GameContext gameContext) : base(memoryAddress, gameContext) 
        {
            integerCacheFlag = new IntegerWithCachedUpdateFlag(this, gameContext);
        }

        public virtual FinancesType FinancesType { get { return FinancesType.Basic; } }

        public long Balance
        {
            get
            {
                // Decodes the cached raw value into a signed 64-bit balance. The second argument
                // is false here and also in the setter, so encode and decode stay symmetric.
                return GameContext.EncodingProvider.DecodeInt64(integerCacheFlag.CachedValue, false);
            }
            set
            {
                integerCacheFlag.CachedValue = GameContext.EncodingProvider.EncodeInt64(value, false);
            }
        }

        public Club Club
        {
            get
            {
                // Follows the pointer stored at the ClubToParent offset and wraps a new Club
                // around it on every access, so two reads give two distinct objects for the same
                // address.
                return new Club(GameContext.Processor.GetPointer(MemoryAddress + BasicFinancesOffset.ClubToParent), GameContext);
            }
        }

        public virtual SugarDaddyType SugarDaddy
        {
            get
            {
                return (SugarDaddyType)GameContext.Processor.GetByte(MemoryAddress + BasicFinancesOffset.SugarDaddyType);
            }
            set
            {
                GameContext.Processor.SetByte((byte)value, MemoryAddress + BasicFinancesOffset.SugarDaddyType);
            }
        }

        public virtual DateTime EmbargoStartDate
        {
            get
            {
                // Date fields are read with (true, null) and written with (false, true). All three
                // embargo dates share this pattern, so a change to one should be mirrored in the
                // others.
                return GameContext.Processor.GetDateTime(MemoryAddress + BasicFinancesOffset.EmbargoStartDate, true, null);
            }
            set
            {
                GameContext.Processor.SetDateTime(value, MemoryAddress + BasicFinancesOffset.EmbargoStartDate, false, true);
            }
        }

        public virtual DateTime EmbargoEndDate
        {
            get
            {
                return GameContext.Processor.GetDateTime(MemoryAddress + BasicFinancesOffset.EmbargoEndDate, true, null);
            }
            set
            {
                GameContext.Processor.SetDateTime(value, MemoryAddress + BasicFinancesOffset.EmbargoEndDate, false, true);
            }
        }

        public virtual DateTime EmbargoAppealDate
        {
            get
            {
                return GameContext.Processor.GetDateTime(MemoryAddress + BasicFinancesOffset.EmbargoAppealDate, true, null);
            }
            set
            {
                GameContext.Processor.SetDateTime(value, MemoryAddress + BasicFinancesOffset.EmbargoAppealDate, false, true);
            }
        }

        public TransferEmbargoType TransferEmbargoType
        {
            get
            {
                var rawValue = GameContext.Processor.GetByte(MemoryAddress + BasicFinancesOffset.TransferEmbargoType);
                // A stored byte that matches no defined member is reported as Unknown rather than
                // as an out-of-range enum value.
                return Enum.IsDefined(typeof(TransferEmbargoType), rawValue) ? (TransferEmbargoType)rawValue : TransferEmbargoType.Unknown;
            }
            set
            {
                // Unknown is a read-side marker only. Assigning it writes nothing and leaves the
                // stored byte as it was.
                if (value != TransferEmbargoType.Unknown)
                {
                    GameContext.Processor.SetByte((byte)value, MemoryAddress + BasicFinancesOffset.TransferEmbargoType);
                }
            }
        }

        /// <summary>
        /// In this class these members return the type's default (0 or 0f) and ignore assignments,
        /// because none of them is backed by memory here.
        /// </summary>
        public virtual float AverageMatchTicketPrice { get { return default; } set { } }
        public virtual float InitialAverageMatchTicketPrice { get { return default; } set { } }
        public virtual float InitialAverageSeasonTicketPrice { get { return default; } set { } }
        public virtual sbyte CorporateFacilities { get { return default; } set { } }
        public virtual sbyte JuniorCoaching { get { return default; } set { } }
        public virtual long MaxWage { get { return default; } set { } }
        public virtual long RemainingTransferBudget { get { return default; } set { } }
        public virtual long SeasonTransferBudget { get { return default; } set { } }
        public virtual long StadiumRentalPerYear { get { return default; } set { } }
        public virtual sbyte TransferRevenueMadeAvailable { get { return default; } set { } }
        public virtual long WageBudget { get { return default; } set { } }
        public virtual long WageBudgetUsed { get { return default; } }
        public virtual sbyte YouthRecruitment { get { return default; } set { } }
        public virtual int NumberOfSeasonTickets { get { return default; } set { } }
        public virtual AutoUpdatingGameObjectReadOnlyCollection<FinancialFairPlayRecord> FinancialFairPlayRecords
        {
            get
            {
                // Builds a new CompetitionDataCollectionStore on each access instead of reading
                // records from memory.
                return new CompetitionDataCollectionStore<FinancialFairPlayRecord>();
            }
        }
    }
}
