/*
 * Reads and writes a club's income figures in game memory at offsets from
 * GameData.Offsets.ClubIncomeDetails, using the same scheme as the expenditure block. Each figure
 * is stored as a double. A getter reads it through GameContext.GetDouble(address) and converts it
 * to long with GetLong, and a setter converts the long with GetDouble(value) and writes it with
 * SetDouble. There is no caching or validation, so every access goes straight to memory at
 * MemoryAddress plus the field's offset.
 */
namespace Norvatec.Framework.GameObjects
{
    /// <summary>
    /// The address passed to BaseObject must be the start of the income block, because every offset
    /// is relative to it.
    /// </summary>
    internal class ClubIncomeDetails(IO.Address memoryAddress, GameContext gameContext) : BaseObject(memoryAddress, gameContext)
    {
        /// <summary>
        /// GateReceipts, SeasonTickets and MatchDayIncome are three separate slots. None is derived
        /// from the others here.
        /// </summary>
        public long GateReceipts
        {
            // For example, a stored 1250000.0 comes back as the long 1250000 after GetLong
            // converts the double.
            get { return GameContext.GetLong(GameContext.GetDouble(MemoryAddress + GameData.Offsets.ClubIncomeDetails.GateReceipts)); }
            // A long beyond 2^53 may not be held exactly once it is converted to a double for
            // storage.
            set { GameContext.SetDouble(GameContext.GetDouble(value), MemoryAddress + GameData.Offsets.ClubIncomeDetails.GateReceipts); }
        }
        /// <summary>
        /// Other is the income block's own slot and is unrelated to the expenditure block's Other.
        /// </summary>
        public long Other
        {
            get { return GameContext.GetLong(GameContext.GetDouble(MemoryAddress + GameData.Offsets.ClubIncomeDetails.Other)); }
            set { GameContext.SetDouble(GameContext.GetDouble(value), MemoryAddress + GameData.Offsets.ClubIncomeDetails.Other); }
        }
        public long SeasonTickets
        {
            get { return GameContext.GetLong(GameContext.GetDouble(MemoryAddress + GameData.Offsets.ClubIncomeDetails.SeasonTickets)); }
            set { GameContext.SetDouble(GameContext.GetDouble(value), MemoryAddress + GameData.Offsets.ClubIncomeDetails.SeasonTickets); }
        }
        /// <summary>
        /// Interest and Investments are read independently, and neither is computed from the other.
        /// </summary>
        public long Interest
        {
            get { return GameContext.GetLong(GameContext.GetDouble(MemoryAddress + GameData.Offsets.ClubIncomeDetails.Interest)); }
            set { GameContext.SetDouble(GameContext.GetDouble(value), MemoryAddress + GameData.Offsets.ClubIncomeDetails.Interest); }
        }
        public long Investments
        {
            get { return GameContext.GetLong(GameContext.GetDouble(MemoryAddress + GameData.Offsets.ClubIncomeDetails.Investments)); }
            set { GameContext.SetDouble(GameContext.GetDouble(value), MemoryAddress + GameData.Offsets.ClubIncomeDetails.Investments); }
        }
        public long Merchandising
        {
            get { return GameContext.GetLong(GameContext.GetDouble(MemoryAddress + GameData.Offsets.ClubIncomeDetails.Merchandising)); }
            set { GameContext.SetDouble(GameContext.GetDouble(value), MemoryAddress + GameData.Offsets.ClubIncomeDetails.Merchandising); }
        }
        /// <summary>
        /// A negative value is neither rejected nor clamped on set. It is converted and written as
        /// given.
        /// </summary>
        public long PlayersSold
        {
            get { return GameContext.GetLong(GameContext.GetDouble(MemoryAddress + GameData.Offsets.ClubIncomeDetails.PlayersSold)); }
            set { GameContext.SetDouble(GameContext.GetDouble(value), MemoryAddress + GameData.Offsets.ClubIncomeDetails.PlayersSold); }
        }
        public long Sponsorship
        {
            get { return GameContext.GetLong(GameContext.GetDouble(MemoryAddress + GameData.Offsets.ClubIncomeDetails.Sponsorship)); }
            set { GameContext.SetDouble(GameContext.GetDouble(value), MemoryAddress + GameData.Offsets.ClubIncomeDetails.Sponsorship); }
        }
        public long MatchDayIncome
        {
            get { return GameContext.GetLong(GameContext.GetDouble(MemoryAddress + GameData.Offsets.ClubIncomeDetails.MatchDayIncome)); }
            set { GameContext.SetDouble(GameContext.GetDouble(value), MemoryAddress + GameData.Offsets.ClubIncomeDetails.MatchDayIncome); }
        }
        public long FundRaising
        {
            get { return GameContext.GetLong(GameContext.GetDouble(MemoryAddress + GameData.Offsets.ClubIncomeDetails.FundRaising)); }
            set { GameContext.SetDouble(GameContext.GetDouble(value), MemoryAddress + GameData.Offsets.ClubIncomeDetails.FundRaising); }
        }
        public long Grants
        {
            get { return GameContext.GetLong(GameContext.GetDouble(MemoryAddress + GameData.Offsets.ClubIncomeDetails.Grants)); }
            set { GameContext.SetDouble(GameContext.GetDouble(value), MemoryAddress + GameData.Offsets.ClubIncomeDetails.Grants); }
        }
        /// <summary>
        /// BClubIncome is a plain double slot converted to long, like the other fields.
        /// </summary>
        public long BClubIncome
        {
            get { return GameContext.GetLong(GameContext.GetDouble(MemoryAddress + GameData.Offsets.ClubIncomeDetails.BClubIncome)); }
            set { GameContext.SetDouble(GameContext.GetDouble(value), MemoryAddress + GameData.Offsets.ClubIncomeDetails.BClubIncome); }
        }
        public long PrizeMoney
        {
            get { return GameContext.GetLong(GameContext.GetDouble(MemoryAddress + GameData.Offsets.ClubIncomeDetails.PrizeMoney)); }
            set { GameContext.SetDouble(GameContext.GetDouble(value), MemoryAddress + GameData.Offsets.ClubIncomeDetails.PrizeMoney); }
        }
        public long TVRevenue
        {
            get { return GameContext.GetLong(GameContext.GetDouble(MemoryAddress + GameData.Offsets.ClubIncomeDetails.TVRevenue)); }
            set { GameContext.SetDouble(GameContext.GetDouble(value), MemoryAddress + GameData.Offsets.ClubIncomeDetails.TVRevenue); }
        }
        public long CorporateFacilitiesIncome
        {
            get { return GameContext.GetLong(GameContext.GetDouble(MemoryAddress + GameData.Offsets.ClubIncomeDetails.CorporateFacilitiesIncome)); }
            set { GameContext.SetDouble(GameContext.GetDouble(value), MemoryAddress + GameData.Offsets.ClubIncomeDetails.CorporateFacilitiesIncome); }
        }
        /// <summary>
        /// Each access builds the address again from MemoryAddress and the offset, so a moved or
        /// freed object is not detected here.
        /// </summary>
        public long SolidarityPayments
        {
            get { return GameContext.GetLong(GameContext.GetDouble(MemoryAddress + GameData.Offsets.ClubIncomeDetails.SolidarityPayments)); }
            set { GameContext.SetDouble(GameContext.GetDouble(value), MemoryAddress + GameData.Offsets.ClubIncomeDetails.SolidarityPayments); }
        }
    }
}
