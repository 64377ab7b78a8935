/*
 * Groups a club's income-statement figures in game memory into an expenditure view at the object's
 * own address and an income view at a fixed offset from it. Both views are built fresh on each
 * access, so they read current memory. Reset zeroes the categories it lists by writing through
 * those views.
 */
using Norvatec.Framework.IO;
namespace Norvatec.Framework.GameObjects;

internal class IncomeStatementDetails(Address memoryAddress, GameContext gameContext) : BaseObject(memoryAddress, gameContext)
{
    public ClubExpenditureDetails Expenditure => new(MemoryAddress, GameContext);

    public ClubIncomeDetails Income => new(MemoryAddress + GameOffsets.IncomeStatement.Income, GameContext);

    /// <summary>
    /// Each assignment builds a new view and writes zero directly to its category in memory. A
    /// category added to either details class keeps its old value unless it is also listed here.
    /// </summary>
    public void Reset()
    {
        Expenditure.Other = 0L;
        Expenditure.StaffWages = 0L;
        Expenditure.Bonuses = 0L;
        Income.SeasonTickets = 0L;
        Income.Interest = 0L;
        Expenditure.VatTax = 0L;
        Expenditure.NiEmployerTax = 0L;
        Expenditure.PensionEmployeeTax = 0L;
        Expenditure.PensionEmployerTax = 0L;
        Expenditure.LoanRepaymentsAndInterest = 0L;
        Expenditure.LeagueFines = 0L;
        Income.PlayersSold = 0L;
        Income.Sponsorship = 0L;
        Income.MatchDayIncome = 0L;
        Income.FundRaising = 0L;
        Expenditure.GroundMaintenance = 0L;
        Expenditure.PlayerWages = 0L;
        Income.CorporateFacilitiesIncome = 0L;
        Income.SolidarityPayments = 0L;
        Income.Grants = 0L;
        Income.BClubIncome = 0L;
        Expenditure.ExternalTransferTax = 0L;
        Expenditure.Other1Tax = 0L;
        Expenditure.OtherTax = 0L;
        Expenditure.BrazilianTicketTax = 0L;
        Expenditure.YouthSetup = 0L;
        Expenditure.ScoutingCosts = 0L;
        Expenditure.ForeignPlayerTransferTax = 0L;
        Expenditure.DomesticPlayerTransferTax = 0L;
        Expenditure.MatchDayExpenses = 0L;
        Expenditure.DirectorEmoluments = 0L;
        Expenditure.LoyaltyBonuses = 0L;
        Expenditure.TransferExpenditure = 0L;
        Income.GateReceipts = 0L;
        Income.Other = 0L;
        Expenditure.TransferTax = 0L;
        Expenditure.InternalTransferTax = 0L;
        Income.PrizeMoney = 0L;
        Income.TVRevenue = 0L;
        Expenditure.Other2Tax = 0L;
        Expenditure.TicketEntertainmentTax = 0L;
        Income.Investments = 0L;
        Income.Merchandising = 0L;
        Expenditure.NonFootballCosts = 0L;
        Expenditure.AgentFees = 0L;
        Expenditure.TravelCosts = 0L;
        Expenditure.BClubExpenditure = 0L;
    }
}
