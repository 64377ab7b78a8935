/*
 * Extends the basic contract with the fields of a full contract: dates, wage, bonuses, playing
 * time, transfer status, squad number and unhappiness, each read from or written to game memory at
 * a fixed offset from MemoryAddress. Money values pass through the edit-mode manager's custom long
 * code in both directions. Bonuses other than the loyalty bonus live in the bonus-and-clause list
 * and are found by type on each access. The list and array wrappers are built anew every time they
 * are read. Date setters drop values that fail their checks without raising an error.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;
using Newtonsoft.Json;
using System;
using System.Linq;

namespace Norvatec.Framework.GameObjects.Contracts
{
    internal class FullContract : BasicContract
    {
        public FullContract(Address memoryAddress, GameContext gameContext)
            : base(memoryAddress, gameContext) { }

        //Dates
        [JsonIgnore]
        public int MonthsLeft
        {
            // Derived from the expiry date and the game's current date; assigning a value stores
            // nothing.
            get => ContractExpiryDate.MonthDifference(GameContext.CurrentDate);
            set => _ = value;
        }

        public DateTime ContractExpiryDate
        {
            get => GameContext.Memory.ReadDate(MemoryAddress + Cc.EXPIRY_DATE);
            set
            {
                // IsValidDate accepts a new year of exactly 1900 or of 1980 onward, and only while
                // the stored date's year is at least 1900. For example, 1975 is rejected, while
                // 1900 and 1985 pass. A rejected value is dropped without error.
                if (IsValidDate(ContractExpiryDate, value))
                    GameContext.Memory.WriteDate(value, MemoryAddress + Cc.EXPIRY_DATE);
            }
        }

        public DateTime ContractStarted
        {
            get => GameContext.Memory.ReadDate(MemoryAddress + Cc.START_DATE);
            set
            {
                if (IsValidDate(ContractStarted, value))
                    GameContext.Memory.WriteDate(value, MemoryAddress + Cc.START_DATE);
            }
        }

        public DateTime ContractSignedDate
        {
            get => GameContext.Memory.ReadDate(MemoryAddress + Cc.SIGNED_DATE);
            set
            {
                // Unlike the other two dates, only DateHelper's own check is applied, with no
                // comparison to the stored value.
                if (DateHelper.IsValidDate(value))
                    GameContext.Memory.WriteDate(value, MemoryAddress + Cc.SIGNED_DATE);
            }
        }

        public bool OnRollingContract
        {
            // The flag is bit 3 (mask 8) of a shared byte. The setter changes only that bit, so
            // 0x05 becomes 0x0D when set and 0x0D returns to 0x05 when cleared, leaving the other
            // bits intact.
            get => (GameContext.Memory.ReadUI8(MemoryAddress + Cc.ON_ROLLING_CONTRACT) & 8) != 0;
            set
            {
                var tmp = GameContext.Memory.ReadUI8(MemoryAddress + Cc.ON_ROLLING_CONTRACT);
                var final = (byte)(value ? tmp | (1 << 3) : tmp & ~(1 << 3));
                GameContext.Memory.WriteUI8(final, MemoryAddress + Cc.ON_ROLLING_CONTRACT);
            }
        }

        // Bonuses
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
            // Unlike the other bonuses, this is a single encoded value at its own offset rather
            // than an entry in the bonus list.
            get => GameContext.EditModeActionManager.FromCustomLongCode(GameContext.Memory.ReadUI32(MemoryAddress + Cc.BONUS), true);
            set => GameContext.Memory.WriteUI32(GameContext.EditModeActionManager.ToCustomLongCode(value, true), MemoryAddress + Cc.BONUS);
        }

        private long GetBonus(BonusAndClauseType type)
        {
            // Only entries that are not clauses count. The first entry of the requested type
            // supplies the amount, and a missing list or entry gives 0.
            var bonusesClauses = BonusAndClause?.Where(p => !p.IsClause);

            if (bonusesClauses is null)
                return 0L;

            var loyaltyBonus = bonusesClauses.FirstOrDefault(p => p.Type == type);
            if (loyaltyBonus is not null)
                return loyaltyBonus.Amount;

            return 0L;
        }

        private void SetBonus(BonusAndClauseType type, long value)
        {
            var bonusesClauses = BonusAndClause.Where(p => !p.IsClause);

            if (bonusesClauses is null)
                return;

            // Only an existing entry of this type is updated; when none exists, the value is
            // discarded and no entry is added.
            var loyaltyBonus = bonusesClauses.FirstOrDefault(p => p.Type == type);

            if (loyaltyBonus is not null)
                loyaltyBonus.Amount = value;
        }

        public long WagePerWeek
        {
            // The stored 32-bit value is decoded through the custom long code; the setter encodes
            // the same way before writing.
            get => GameContext.EditModeActionManager.FromCustomLongCode(GameContext.Memory.ReadUI32(MemoryAddress + Cc.WAGE_PER_WEEK), true);
            set => GameContext.Memory.WriteUI32(GameContext.EditModeActionManager.ToCustomLongCode(value, true), MemoryAddress + Cc.WAGE_PER_WEEK);
        }

        [JsonIgnore]
        public virtual ContractType ContractType
        {
            get => (ContractType)GameContext.Memory.ReadUI8(MemoryAddress + Cc.CONTRACT_TYPE);
            set => GameContext.Memory.WriteUI8((byte)value, MemoryAddress + Cc.CONTRACT_TYPE);
        }

        public PlayingTime AgreedPlayingTime
        {
            get => (PlayingTime)GameContext.Memory.ReadUI8(MemoryAddress + Cc.AGREED_PLAYING_TIME);
            set => GameContext.Memory.WriteUI8((byte)value, MemoryAddress + Cc.AGREED_PLAYING_TIME);
        }

        public PlayingTime PreviousPlayingTime
        {
            get => (PlayingTime)GameContext.Memory.ReadUI8(MemoryAddress + Cc.PREVIOUS_PLAYING_TIME);
            set => GameContext.Memory.WriteUI8((byte)value, MemoryAddress + Cc.PREVIOUS_PLAYING_TIME);
        }

        public virtual PlayingTime FuturePlayingTime
        {
            get => (PlayingTime)GameContext.Memory.ReadUI8(MemoryAddress + Cc.FUTURE_PLAYING_TIME);
            set => GameContext.Memory.WriteUI8((byte)value, MemoryAddress + Cc.FUTURE_PLAYING_TIME);
        }

        public virtual short FuturePlayingTimeYear
        {
            get => GameContext.Memory.ReadI16(MemoryAddress + Cc.FUTURE_PLAYING_TIME_YEAR);
            set => GameContext.Memory.WriteI16(value, MemoryAddress + Cc.FUTURE_PLAYING_TIME_YEAR);
        }

        public ContractTransferInformation TransferStatus
        {
            get => ContractTransferInformation.GetPlayerTransfStatus((ContractTransferStatus)GameContext.Memory.ReadUI8(MemoryAddress + Cc.TRANSFER_STATUS));
            set
            {
                // The status object is converted back to its byte form before writing; the getter
                // does the reverse conversion.
                var statusByte = (byte)ContractTransferInformation.SetPlayerTransfStatus(value);
                GameContext.Memory.WriteUI8(statusByte, MemoryAddress + Cc.TRANSFER_STATUS);
            }
        }

        //Unhappiness
        [JsonIgnore]
        public Address UnhappinessAddress
        {
            get => GameContext.Memory.ReadAddress(MemoryAddress + Cc.UNHAPPINESS_ADDRESS);
            set => GameContext.Memory.WriteAddress(value, MemoryAddress + Cc.UNHAPPINESS_ADDRESS);
        }

        [JsonIgnore]
        public byte NumberOfUnhappinessMotives
        {
            get => (byte)Unhappiness.Count;
            set
            {
                // Only assigning 0 has an effect. When at least one motive exists, every motive's
                // end date is set to the current game date; any other value is ignored.
                if (value == 0 && NumberOfUnhappinessMotives > 0)
                {
                    foreach (PlayerUnhappiness Item in Unhappiness)
                    {
                        Item.EndDate = GameContext.CurrentDate;
                    }

                }
            }
        }

        /// <summary>
        /// A new wrapper over the array at UnhappinessAddress is built on each access, so every
        /// read goes back to memory.
        /// </summary>
        [JsonIgnore]
        public ArrayManager<PlayerUnhappiness> Unhappiness
            => new(UnhappinessAddress, Puc.CLASS_SIZE, 10, GameContext, null);

        [JsonIgnore]
        public byte NumberOfCurrentUnhappinessMotives
        {
            get
            {
                TimeSpan TimeElapsed = new TimeSpan();
                byte CurrentMotiveCount = 0;

                var Unhappiness = this.Unhappiness;

                if (Unhappiness != null)
                {
                    foreach (PlayerUnhappiness Item in Unhappiness)
                    {
                        DateTime ItemEndDate = Item.EndDate;

                        // A motive whose end date is 1 January 1900 has no end and always counts.
                        // A motive with any other end date counts only while that date is still
                        // after the current game date, because a zero or positive elapsed time
                        // skips it.
                        if (!ItemEndDate.Equals(new DateTime(1900, 1, 1)))
                        {
                            ItemEndDate = GameContext.CurrentDate;
                            TimeElapsed = ItemEndDate.Subtract(Item.EndDate);
                            if (TimeElapsed.Ticks >= 0)
                                continue;
                        }

                        CurrentMotiveCount++;
                    }
                }

                return CurrentMotiveCount;
            }
        }

        public virtual sbyte SquadNumber
        {
            get => ConvertSquadNumber(GameContext.Memory.ReadI8(MemoryAddress + Cc.SQUAD_NUMBER));
            set => GameContext.Memory.WriteI8(value, MemoryAddress + Cc.SQUAD_NUMBER);
        }

        //Pointers
        public virtual ListManager<BonusAndClause> BonusAndClause =>
            new(MemoryAddress + Cc.BONUS_LISTPTR, Bacc.VTABLE, GameContext);

        /// <summary>
        /// Like the bonus list, a new list wrapper is built from the list pointer at its offset on
        /// every access.
        /// </summary>
        [JsonIgnore]
        public virtual ListManager<ContractCompetitionBonus> CompetitionBonuses =>
            new(MemoryAddress + Cc.COMP_BONUS_LISTPTR, Ccbc.VTABLE, GameContext);

        //Useful Methods
        private bool IsValidDate(DateTime currentDate, DateTime newDate)
        => !(newDate.Year != 1900 && newDate.Year < 1980) && currentDate.Year >= 1900;

        /// <summary>
        /// Maps stored values from -2 to -101 onto 0 to 99, so -2 gives 0 and -101 gives 99; -1 and
        /// every other value pass through unchanged. The SquadNumber setter writes its value
        /// without this mapping.
        /// </summary>
        private sbyte ConvertSquadNumber(sbyte number)
            => number < -1 && number >= -101 ? (sbyte)((number * -1) - 2) : number;

        internal override string ToDebugString()
            => $"Team: {Team?.Name} | Wages: {WagePerWeek} | Start Date: {ContractStarted} | Expiry Date: {ContractExpiryDate}";
    }
}
