/*
 * Reads and writes one block of a club's expenditure figures in game memory, starting at
 * MemoryAddress and going through the shared GameContext. Each figure has its own offset in
 * GameData.Offsets.ClubExpenditureDetails. It is held in memory as a double and shown to callers
 * as a long. A getter reads the double and converts it with GameContext.GetLong. A setter converts
 * the long with GameContext.GetDouble and writes the result with SetDouble. Nothing is cached, so
 * each read sees the memory as it is now and each write takes effect at once.
 */
namespace Norvatec.Framework.GameObjects
{
    /// <summary>
    /// The primary constructor passes the address and context to BaseObject. That address must be
    /// the start of the expenditure block, because every property adds its offset to it.
    /// </summary>
    internal class ClubExpenditureDetails(IO.Address memoryAddress, GameContext gameContext) : BaseObject(memoryAddress, gameContext)
    {
        /// <summary>
        /// Other has its own slot, apart from OtherTax, Other1Tax and Other2Tax. Writing any one of
        /// them leaves the rest unchanged.
        /// </summary>
        public long Other
        {
            // Two conversions are chained here. The inner GetDouble takes an address and returns
            // the stored double, and GetLong turns that double into the long the caller sees.
            get { return GameContext.GetLong(GameContext.GetDouble(MemoryAddress + GameData.Offsets.ClubExpenditureDetails.Other)); }
            // This GetDouble overload takes the long and returns the double to store. For example,
            // 16000000 becomes 16000000.0 before SetDouble writes it at this field's offset. A
            // double holds integers exactly only up to 2^53 (9,007,199,254,740,992), so larger
            // longs may not survive a round trip unchanged.
            set { GameContext.SetDouble(GameContext.GetDouble(value), MemoryAddress + GameData.Offsets.ClubExpenditureDetails.Other); }
        }
        /// <summary>
        /// Repayments and interest share one slot, and this property does not split them.
        /// </summary>
        public long LoanRepaymentsAndInterest
        {
            get { return GameContext.GetLong(GameContext.GetDouble(MemoryAddress + GameData.Offsets.ClubExpenditureDetails.LoanRepaymentsAndInterest)); }
            set { GameContext.SetDouble(GameContext.GetDouble(value), MemoryAddress + GameData.Offsets.ClubExpenditureDetails.LoanRepaymentsAndInterest); }
        }

        /// <summary>
        /// No sign or range check is made on get or set, so a negative stored double passes through
        /// the conversion like any other value.
        /// </summary>
        public long LeagueFines
        {
            get { return GameContext.GetLong(GameContext.GetDouble(MemoryAddress + GameData.Offsets.ClubExpenditureDetails.LeagueFines)); }
            set { GameContext.SetDouble(GameContext.GetDouble(value), MemoryAddress + GameData.Offsets.ClubExpenditureDetails.LeagueFines); }
        }

        /// <summary>
        /// The offset is looked up in GameData on every access. Changing that table moves where
        /// this property reads and writes without any change to this class.
        /// </summary>
        public long GroundMaintenance
        {
            get { return GameContext.GetLong(GameContext.GetDouble(MemoryAddress + GameData.Offsets.ClubExpenditureDetails.GroundMaintenance)); }
            set { GameContext.SetDouble(GameContext.GetDouble(value), MemoryAddress + GameData.Offsets.ClubExpenditureDetails.GroundMaintenance); }
        }

        /// <summary>
        /// The figures IncomeStatement.Reset writes to a PlayerWages property are 16,000,000 a
        /// month and 80,000,000 a season. Both lie well inside the range a double holds exactly.
        /// </summary>
        public long PlayerWages
        {
            get { return GameContext.GetLong(GameContext.GetDouble(MemoryAddress + GameData.Offsets.ClubExpenditureDetails.PlayerWages)); }
            set { GameContext.SetDouble(GameContext.GetDouble(value), MemoryAddress + GameData.Offsets.ClubExpenditureDetails.PlayerWages); }
        }

        /// <summary>
        /// StaffWages has its own offset, apart from PlayerWages. Nothing in this class adds the
        /// two into a wage total.
        /// </summary>
        public long StaffWages
        {
            get { return GameContext.GetLong(GameContext.GetDouble(MemoryAddress + GameData.Offsets.ClubExpenditureDetails.StaffWages)); }
            set { GameContext.SetDouble(GameContext.GetDouble(value), MemoryAddress + GameData.Offsets.ClubExpenditureDetails.StaffWages); }
        }

        /// <summary>
        /// Bonuses and LoyaltyBonuses are separate slots, so a caller wanting both must read each
        /// one.
        /// </summary>
        public long Bonuses
        {
            get { return GameContext.GetLong(GameContext.GetDouble(MemoryAddress + GameData.Offsets.ClubExpenditureDetails.Bonuses)); }
            set { GameContext.SetDouble(GameContext.GetDouble(value), MemoryAddress + GameData.Offsets.ClubExpenditureDetails.Bonuses); }
        }

        public long LoyaltyBonuses
        {
            get { return GameContext.GetLong(GameContext.GetDouble(MemoryAddress + GameData.Offsets.ClubExpenditureDetails.LoyaltyBonuses)); }
            set { GameContext.SetDouble(GameContext.GetDouble(value), MemoryAddress + GameData.Offsets.ClubExpenditureDetails.LoyaltyBonuses); }
        }

        /// <summary>
        /// Every read goes back to memory, so two reads can differ if the game changes the value in
        /// between.
        /// </summary>
        public long TransferExpenditure
        {
            get { return GameContext.GetLong(GameContext.GetDouble(MemoryAddress + GameData.Offsets.ClubExpenditureDetails.TransferExpenditure)); }
            set { GameContext.SetDouble(GameContext.GetDouble(value), MemoryAddress + GameData.Offsets.ClubExpenditureDetails.TransferExpenditure); }
        }

        /// <summary>
        /// VatTax and the other tax fields below are stored the same way as the spending fields, as
        /// a double converted to long on each access.
        /// </summary>
        public long VatTax
        {
            get { return GameContext.GetLong(GameContext.GetDouble(MemoryAddress + GameData.Offsets.ClubExpenditureDetails.VatTax)); }
            set { GameContext.SetDouble(GameContext.GetDouble(value), MemoryAddress + GameData.Offsets.ClubExpenditureDetails.VatTax); }
        }

        public long NiEmployerTax
        {
            get { return GameContext.GetLong(GameContext.GetDouble(MemoryAddress + GameData.Offsets.ClubExpenditureDetails.NiEmployerTax)); }
            set { GameContext.SetDouble(GameContext.GetDouble(value), MemoryAddress + GameData.Offsets.ClubExpenditureDetails.NiEmployerTax); }
        }

        public long PensionEmployeeTax
        {
            get { return GameContext.GetLong(GameContext.GetDouble(MemoryAddress + GameData.Offsets.ClubExpenditureDetails.PensionEmployeeTax)); }
            set { GameContext.SetDouble(GameContext.GetDouble(value), MemoryAddress + GameData.Offsets.ClubExpenditureDetails.PensionEmployeeTax); }
        }

        public long PensionEmployerTax
        {
            get { return GameContext.GetLong(GameContext.GetDouble(MemoryAddress + GameData.Offsets.ClubExpenditureDetails.PensionEmployerTax)); }
            set { GameContext.SetDouble(GameContext.GetDouble(value), MemoryAddress + GameData.Offsets.ClubExpenditureDetails.PensionEmployerTax); }
        }

        /// <summary>
        /// TransferTax, InternalTransferTax, ExternalTransferTax, ForeignPlayerTransferTax and
        /// DomesticPlayerTransferTax are five independent slots. None is computed from the others
        /// here, and setting one updates no total.
        /// </summary>
        public long TransferTax
        {
            get { return GameContext.GetLong(GameContext.GetDouble(MemoryAddress + GameData.Offsets.ClubExpenditureDetails.TransferTax)); }
            set { GameContext.SetDouble(GameContext.GetDouble(value), MemoryAddress + GameData.Offsets.ClubExpenditureDetails.TransferTax); }
        }

        public long InternalTransferTax
        {
            get { return GameContext.GetLong(GameContext.GetDouble(MemoryAddress + GameData.Offsets.ClubExpenditureDetails.InternalTransferTax)); }
            set { GameContext.SetDouble(GameContext.GetDouble(value), MemoryAddress + GameData.Offsets.ClubExpenditureDetails.InternalTransferTax); }
        }

        public long ExternalTransferTax
        {
            get { return GameContext.GetLong(GameContext.GetDouble(MemoryAddress + GameData.Offsets.ClubExpenditureDetails.ExternalTransferTax)); }
            set { GameContext.SetDouble(GameContext.GetDouble(value), MemoryAddress + GameData.Offsets.ClubExpenditureDetails.ExternalTransferTax); }
        }

        public long Other1Tax
        {
            get { return GameContext.GetLong(GameContext.GetDouble(MemoryAddress + GameData.Offsets.ClubExpenditureDetails.Other1Tax)); }
            set { GameContext.SetDouble(GameContext.GetDouble(value), MemoryAddress + GameData.Offsets.ClubExpenditureDetails.Other1Tax); }
        }

        public long Other2Tax
        {
            get { return GameContext.GetLong(GameContext.GetDouble(MemoryAddress + GameData.Offsets.ClubExpenditureDetails.Other2Tax)); }
            set { GameContext.SetDouble(GameContext.GetDouble(value), MemoryAddress + GameData.Offsets.ClubExpenditureDetails.Other2Tax); }
        }

        /// <summary>
        /// TicketEntertainmentTax and BrazilianTicketTax follow the same pattern at different
        /// offsets. Writing one does not touch the other.
        /// </summary>
        public long TicketEntertainmentTax
        {
            get { return GameContext.GetLong(GameContext.GetDouble(MemoryAddress + GameData.Offsets.ClubExpenditureDetails.TicketEntertainmentTax)); }
            set { GameContext.SetDouble(GameContext.GetDouble(value), MemoryAddress + GameData.Offsets.ClubExpenditureDetails.TicketEntertainmentTax); }
        }

        public long OtherTax
        {
            get { return GameContext.GetLong(GameContext.GetDouble(MemoryAddress + GameData.Offsets.ClubExpenditureDetails.OtherTax)); }
            set { GameContext.SetDouble(GameContext.GetDouble(value), MemoryAddress + GameData.Offsets.ClubExpenditureDetails.OtherTax); }
        }

        public long BrazilianTicketTax
        {
            get { return GameContext.GetLong(GameContext.GetDouble(MemoryAddress + GameData.Offsets.ClubExpenditureDetails.BrazilianTicketTax)); }
            set { GameContext.SetDouble(GameContext.GetDouble(value), MemoryAddress + GameData.Offsets.ClubExpenditureDetails.BrazilianTicketTax); }
        }

        public long ForeignPlayerTransferTax
        {
            get { return GameContext.GetLong(GameContext.GetDouble(MemoryAddress + GameData.Offsets.ClubExpenditureDetails.ForeignPlayerTransferTax)); }
            set { GameContext.SetDouble(GameContext.GetDouble(value), MemoryAddress + GameData.Offsets.ClubExpenditureDetails.ForeignPlayerTransferTax); }
        }

        public long DomesticPlayerTransferTax
        {
            get { return GameContext.GetLong(GameContext.GetDouble(MemoryAddress + GameData.Offsets.ClubExpenditureDetails.DomesticPlayerTransferTax)); }
            set { GameContext.SetDouble(GameContext.GetDouble(value), MemoryAddress + GameData.Offsets.ClubExpenditureDetails.DomesticPlayerTransferTax); }
        }

        /// <summary>
        /// A write lands in memory straight away with no undo. A caller that may need the old value
        /// should read it first.
        /// </summary>
        public long MatchDayExpenses
        {
            get { return GameContext.GetLong(GameContext.GetDouble(MemoryAddress + GameData.Offsets.ClubExpenditureDetails.MatchDayExpenses)); }
            set { GameContext.SetDouble(GameContext.GetDouble(value), MemoryAddress + GameData.Offsets.ClubExpenditureDetails.MatchDayExpenses); }
        }

        public long DirectorEmoluments
        {
            get { return GameContext.GetLong(GameContext.GetDouble(MemoryAddress + GameData.Offsets.ClubExpenditureDetails.DirectorEmoluments)); }
            set { GameContext.SetDouble(GameContext.GetDouble(value), MemoryAddress + GameData.Offsets.ClubExpenditureDetails.DirectorEmoluments); }
        }

        public long NonFootballCosts
        {
            get { return GameContext.GetLong(GameContext.GetDouble(MemoryAddress + GameData.Offsets.ClubExpenditureDetails.NonFootballCosts)); }
            set { GameContext.SetDouble(GameContext.GetDouble(value), MemoryAddress + GameData.Offsets.ClubExpenditureDetails.NonFootballCosts); }
        }

        public long AgentFees
        {
            get { return GameContext.GetLong(GameContext.GetDouble(MemoryAddress + GameData.Offsets.ClubExpenditureDetails.AgentFees)); }
            set { GameContext.SetDouble(GameContext.GetDouble(value), MemoryAddress + GameData.Offsets.ClubExpenditureDetails.AgentFees); }
        }

        public long YouthSetup
        {
            get { return GameContext.GetLong(GameContext.GetDouble(MemoryAddress + GameData.Offsets.ClubExpenditureDetails.YouthSetup)); }
            set { GameContext.SetDouble(GameContext.GetDouble(value), MemoryAddress + GameData.Offsets.ClubExpenditureDetails.YouthSetup); }
        }

        public long ScoutingCosts
        {
            get { return GameContext.GetLong(GameContext.GetDouble(MemoryAddress + GameData.Offsets.ClubExpenditureDetails.ScoutingCosts)); }
            set { GameContext.SetDouble(GameContext.GetDouble(value), MemoryAddress + GameData.Offsets.ClubExpenditureDetails.ScoutingCosts); }
        }

        public long TravelCosts
        {
            get { return GameContext.GetLong(GameContext.GetDouble(MemoryAddress + GameData.Offsets.ClubExpenditureDetails.TravelCosts)); }
            set { GameContext.SetDouble(GameContext.GetDouble(value), MemoryAddress + GameData.Offsets.ClubExpenditureDetails.TravelCosts); }
        }

        /// <summary>
        /// BClubExpenditure is a plain double slot converted to long, like the other fields, with
        /// no link to them in this class.
        /// </summary>
        public long BClubExpenditure
        {
            get { return GameContext.GetLong(GameContext.GetDouble(MemoryAddress + GameData.Offsets.ClubExpenditureDetails.BClubExpenditure)); }
            set { GameContext.SetDouble(GameContext.GetDouble(value), MemoryAddress + GameData.Offsets.ClubExpenditureDetails.BClubExpenditure); }
        }
    }
}
