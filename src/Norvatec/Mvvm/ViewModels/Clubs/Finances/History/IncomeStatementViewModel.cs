/*
 * Builds the rows of a club's income statement history grid, one row view-model per income or
 * expenditure field, and writes edits back through those same rows. The constructor fixes whether
 * the grid shows income or expenditure. LoadView clears the row list, creates one
 * IncomeStatementEntryViewModel per field of that kind with a getter and setter lambda bound to
 * the field, and then rebuilds the column settings. SaveViewChanges walks the same rows and hands
 * each one the PreviousMonths part of the income statement to write into. Both methods use the
 * finances object held by the base class.
 */
using System.Collections.Generic;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.Settings;


namespace Norvatec.Mvvm.ViewModels.Clubs.Finances.History
{
    /// <summary>
    /// Rows live in the base class Items list; this class only decides which rows exist, their
    /// order and the base column layout.
    /// </summary>
    public class IncomeStatementViewModel : BaseEntriesViewModel<IncomeStatementEntryViewModel>
    {
        /// <summary>
        /// LoadView compares this only against Income and Expenditure, so any other value produces
        /// no rows.
        /// </summary>
        private readonly IncomeStatementEntityType entryType;

        /// <summary>
        /// The finances object goes to the base class, which exposes it as the finances field read
        /// by LoadView and SaveViewChanges. Nothing is loaded here, so Items stays empty until
        /// LoadView runs.
        /// </summary>
        internal IncomeStatementViewModel(
            IncomeStatementEntityType entryType,
            Framework.GameObjects.Finances finances) : base(finances)
        {
            // Stored only so LoadView can choose which set of rows to build.
            this.entryType = entryType;
        }

        /// <summary>
        /// Saving works on the rows built by the latest LoadView; if LoadView has not run, Items is
        /// empty and nothing is written.
        /// </summary>
        public override string SaveViewChanges()
        {
            // Each row receives the PreviousMonths container of the income statement and uses its
            // own setter lambda to put its value into the matching field.
            var container = finances.IncomeStatement.PreviousMonths;
            foreach (var item in this.Items)
            {
                // Rows are saved in list order with one call each, and no result from the rows is
                // inspected.
                item.SaveViewChanges(container);
            }
            // The empty string is returned whatever the rows did, so callers get the same value
            // after every save.
            return string.Empty;
        }

        /// <summary>
        /// Rebuilds the grid from the current finances; calling it again replaces the rows rather
        /// than adding to them.
        /// </summary>
        public override void LoadView()
        {
            // The whole IncomeStatement object is passed to every row created below, and each row
            // reads its value from it.
            var container = finances.IncomeStatement;
            // Clearing first keeps repeated loads from duplicating rows; a second load of
            // expenditure would otherwise hold 62 rows instead of 31.
            Items.Clear();
            // Exactly one branch can run: Income adds 16 rows and Expenditure adds 31. Any other
            // entry type leaves Items empty.
            if (this.entryType == IncomeStatementEntityType.Income)
            {
                this.LoadIncomeEntries(container);
            }
            else if (this.entryType == IncomeStatementEntityType.Expenditure)
            {
                this.LoadExpenditureEntries(container);
            }
            // Runs after the rows are in place, and also when no branch matched and the list is
            // empty.
            this.RebuildColumnsSettings();
        }

        /// <summary>
        /// Returns five fixed columns: the "Item" label column with false as its flag, then the
        /// four period columns ThisMonth, LastMonth, ThisSeason and LastSeason with true. None of
        /// them uses a converter.
        /// </summary>
        protected override List<ColumnSetting> GetBaseColumns()
        {
            return new List<ColumnSetting>()
            {
                new ColumnSetting("Item", false, ColumnConverter.None),
                new ColumnSetting("ThisMonth", true, ColumnConverter.None),
                new ColumnSetting("LastMonth", true, ColumnConverter.None),
                new ColumnSetting("ThisSeason", true, ColumnConverter.None),
                new ColumnSetting("LastSeason", true, ColumnConverter.None),
            };
        }

        /// <summary>
        /// Adds the 31 expenditure rows in display order, from "Other" down to "BClubExpenditure".
        /// Each row gets the same container, a label matching the field name, a getter reading
        /// x.Expenditure.&lt;field&gt; and a setter assigning it. This lets one row type show and
        /// store any expenditure field.
        /// </summary>
        private void LoadExpenditureEntries(IncomeStatement container)
        {
            // An income row also uses the label "Other". The two are told apart by the entry type
            // and by whether their lambdas go through Income or Expenditure.
            this.AddItem(new IncomeStatementEntryViewModel(IncomeStatementEntityType.Expenditure, "Other", container,
                            x => x.Expenditure.Other,
                            (x, value) => x.Expenditure.Other = value));
            this.AddItem(new IncomeStatementEntryViewModel(IncomeStatementEntityType.Expenditure, "LoanRepaymentsAndInterest", container,
                            x => x.Expenditure.LoanRepaymentsAndInterest,
                            (x, value) => x.Expenditure.LoanRepaymentsAndInterest = value));
            this.AddItem(new IncomeStatementEntryViewModel(IncomeStatementEntityType.Expenditure, "LeagueFines", container,
                            x => x.Expenditure.LeagueFines,
                            (x, value) => x.Expenditure.LeagueFines = value));
            this.AddItem(new IncomeStatementEntryViewModel(IncomeStatementEntityType.Expenditure, "GroundMaintenance", container,
                            x => x.Expenditure.GroundMaintenance,
                            (x, value) => x.Expenditure.GroundMaintenance = value));
            this.AddItem(new IncomeStatementEntryViewModel(IncomeStatementEntityType.Expenditure, "PlayerWages", container,
                            x => x.Expenditure.PlayerWages,
                            (x, value) => x.Expenditure.PlayerWages = value));
            this.AddItem(new IncomeStatementEntryViewModel(IncomeStatementEntityType.Expenditure, "StaffWages", container,
                            x => x.Expenditure.StaffWages,
                            (x, value) => x.Expenditure.StaffWages = value));
            this.AddItem(new IncomeStatementEntryViewModel(IncomeStatementEntityType.Expenditure, "Bonuses", container,
                            x => x.Expenditure.Bonuses,
                            (x, value) => x.Expenditure.Bonuses = value));
            this.AddItem(new IncomeStatementEntryViewModel(IncomeStatementEntityType.Expenditure, "LoyaltyBonuses", container,
                            x => x.Expenditure.LoyaltyBonuses,
                            (x, value) => x.Expenditure.LoyaltyBonuses = value));
            this.AddItem(new IncomeStatementEntryViewModel(IncomeStatementEntityType.Expenditure, "TransferExpenditure", container,
                            x => x.Expenditure.TransferExpenditure,
                            (x, value) => x.Expenditure.TransferExpenditure = value));
            this.AddItem(new IncomeStatementEntryViewModel(IncomeStatementEntityType.Expenditure, "VatTax", container,
                            x => x.Expenditure.VatTax,
                            (x, value) => x.Expenditure.VatTax = value));
            this.AddItem(new IncomeStatementEntryViewModel(IncomeStatementEntityType.Expenditure, "NiEmployerTax", container,
                            x => x.Expenditure.NiEmployerTax,
                            (x, value) => x.Expenditure.NiEmployerTax = value));
            this.AddItem(new IncomeStatementEntryViewModel(IncomeStatementEntityType.Expenditure, "PensionEmployeeTax", container,
                            x => x.Expenditure.PensionEmployeeTax,
                            (x, value) => x.Expenditure.PensionEmployeeTax = value));
            this.AddItem(new IncomeStatementEntryViewModel(IncomeStatementEntityType.Expenditure, "PensionEmployerTax", container,
                            x => x.Expenditure.PensionEmployerTax,
                            (x, value) => x.Expenditure.PensionEmployerTax = value));
            this.AddItem(new IncomeStatementEntryViewModel(IncomeStatementEntityType.Expenditure, "TransferTax", container,
                            x => x.Expenditure.TransferTax,
                            (x, value) => x.Expenditure.TransferTax = value));
            // Transfer tax appears as three separate rows, TransferTax, InternalTransferTax and
            // ExternalTransferTax, and each is bound to its own field.
            this.AddItem(new IncomeStatementEntryViewModel(IncomeStatementEntityType.Expenditure, "InternalTransferTax", container,
                            x => x.Expenditure.InternalTransferTax,
                            (x, value) => x.Expenditure.InternalTransferTax = value));
            this.AddItem(new IncomeStatementEntryViewModel(IncomeStatementEntityType.Expenditure, "ExternalTransferTax", container,
                            x => x.Expenditure.ExternalTransferTax,
                            (x, value) => x.Expenditure.ExternalTransferTax = value));
            this.AddItem(new IncomeStatementEntryViewModel(IncomeStatementEntityType.Expenditure, "Other1Tax", container,
                            x => x.Expenditure.Other1Tax,
                            (x, value) => x.Expenditure.Other1Tax = value));
            this.AddItem(new IncomeStatementEntryViewModel(IncomeStatementEntityType.Expenditure, "Other2Tax", container,
                            x => x.Expenditure.Other2Tax,
                            (x, value) => x.Expenditure.Other2Tax = value));
            this.AddItem(new IncomeStatementEntryViewModel(IncomeStatementEntityType.Expenditure, "TicketEntertainmentTax", container,
                            x => x.Expenditure.TicketEntertainmentTax,
                            (x, value) => x.Expenditure.TicketEntertainmentTax = value));
            this.AddItem(new IncomeStatementEntryViewModel(IncomeStatementEntityType.Expenditure, "OtherTax", container,
                            x => x.Expenditure.OtherTax,
                            (x, value) => x.Expenditure.OtherTax = value));
            this.AddItem(new IncomeStatementEntryViewModel(IncomeStatementEntityType.Expenditure, "BrazilianTicketTax", container,
                            x => x.Expenditure.BrazilianTicketTax,
                            (x, value) => x.Expenditure.BrazilianTicketTax = value));
            this.AddItem(new IncomeStatementEntryViewModel(IncomeStatementEntityType.Expenditure, "ForeignPlayerTransferTax", container,
                            x => x.Expenditure.ForeignPlayerTransferTax,
                            (x, value) => x.Expenditure.ForeignPlayerTransferTax = value));
            this.AddItem(new IncomeStatementEntryViewModel(IncomeStatementEntityType.Expenditure, "DomesticPlayerTransferTax", container,
                            x => x.Expenditure.DomesticPlayerTransferTax,
                            (x, value) => x.Expenditure.DomesticPlayerTransferTax = value));
            this.AddItem(new IncomeStatementEntryViewModel(IncomeStatementEntityType.Expenditure, "MatchDayExpenses", container,
                            x => x.Expenditure.MatchDayExpenses,
                            (x, value) => x.Expenditure.MatchDayExpenses = value));
            this.AddItem(new IncomeStatementEntryViewModel(IncomeStatementEntityType.Expenditure, "DirectorEmoluments", container,
                            x => x.Expenditure.DirectorEmoluments,
                            (x, value) => x.Expenditure.DirectorEmoluments = value));
            this.AddItem(new IncomeStatementEntryViewModel(IncomeStatementEntityType.Expenditure, "NonFootballCosts", container,
                            x => x.Expenditure.NonFootballCosts,
                            (x, value) => x.Expenditure.NonFootballCosts = value));
            this.AddItem(new IncomeStatementEntryViewModel(IncomeStatementEntityType.Expenditure, "AgentFees", container,
                            x => x.Expenditure.AgentFees,
                            (x, value) => x.Expenditure.AgentFees = value));
            this.AddItem(new IncomeStatementEntryViewModel(IncomeStatementEntityType.Expenditure, "YouthSetup", container,
                            x => x.Expenditure.YouthSetup,
                            (x, value) => x.Expenditure.YouthSetup = value));
            this.AddItem(new IncomeStatementEntryViewModel(IncomeStatementEntityType.Expenditure, "ScoutingCosts", container,
                            x => x.Expenditure.ScoutingCosts,
                            (x, value) => x.Expenditure.ScoutingCosts = value));
            this.AddItem(new IncomeStatementEntryViewModel(IncomeStatementEntityType.Expenditure, "TravelCosts", container,
                            x => x.Expenditure.TravelCosts,
                            (x, value) => x.Expenditure.TravelCosts = value));
            // This is the last row added, so it is the bottom row of the grid. A new expenditure
            // field needs its own AddItem call with a matching getter and setter before it is
            // shown and saved.
            this.AddItem(new IncomeStatementEntryViewModel(IncomeStatementEntityType.Expenditure, "BClubExpenditure", container,
                            x => x.Expenditure.BClubExpenditure,
                            (x, value) => x.Expenditure.BClubExpenditure = value));
        }

        /// <summary>
        /// Adds the 16 income rows in display order, from "GateReceipts" to "SolidarityPayments".
        /// Each row is bound to x.Income.&lt;field&gt; through its getter and setter lambdas, in
        /// the same pattern as the expenditure rows.
        /// </summary>
        private void LoadIncomeEntries(IncomeStatement container)
        {
            // GateReceipts is added first, so it sits at the top of the income grid; changing the
            // order of these calls changes the order of the rows.
            this.AddItem(new IncomeStatementEntryViewModel(IncomeStatementEntityType.Income, "GateReceipts", container,
                            x => x.Income.GateReceipts,
                            (x, value) => x.Income.GateReceipts = value));
            this.AddItem(new IncomeStatementEntryViewModel(IncomeStatementEntityType.Income, "Other", container,
                            x => x.Income.Other,
                            (x, value) => x.Income.Other = value));
            this.AddItem(new IncomeStatementEntryViewModel(IncomeStatementEntityType.Income, "SeasonTickets", container,
                            x => x.Income.SeasonTickets,
                            (x, value) => x.Income.SeasonTickets = value));
            this.AddItem(new IncomeStatementEntryViewModel(IncomeStatementEntityType.Income, "Interest", container,
                            x => x.Income.Interest,
                            (x, value) => x.Income.Interest = value));
            this.AddItem(new IncomeStatementEntryViewModel(IncomeStatementEntityType.Income, "Investments", container,
                            x => x.Income.Investments,
                            (x, value) => x.Income.Investments = value));
            this.AddItem(new IncomeStatementEntryViewModel(IncomeStatementEntityType.Income, "Merchandising", container,
                            x => x.Income.Merchandising,
                            (x, value) => x.Income.Merchandising = value));
            this.AddItem(new IncomeStatementEntryViewModel(IncomeStatementEntityType.Income, "PlayersSold", container,
                            x => x.Income.PlayersSold,
                            (x, value) => x.Income.PlayersSold = value));
            this.AddItem(new IncomeStatementEntryViewModel(IncomeStatementEntityType.Income, "Sponsorship", container,
                            x => x.Income.Sponsorship,
                            (x, value) => x.Income.Sponsorship = value));
            this.AddItem(new IncomeStatementEntryViewModel(IncomeStatementEntityType.Income, "MatchDayIncome", container,
                            x => x.Income.MatchDayIncome,
                            (x, value) => x.Income.MatchDayIncome = value));
            this.AddItem(new IncomeStatementEntryViewModel(IncomeStatementEntityType.Income, "FundRaising", container,
                            x => x.Income.FundRaising,
                            (x, value) => x.Income.FundRaising = value));
            this.AddItem(new IncomeStatementEntryViewModel(IncomeStatementEntityType.Income, "Grants", container,
                            x => x.Income.Grants,
                            (x, value) => x.Income.Grants = value));
            this.AddItem(new IncomeStatementEntryViewModel(IncomeStatementEntityType.Income, "BClubIncome", container,
                            x => x.Income.BClubIncome,
                            (x, value) => x.Income.BClubIncome = value));
            this.AddItem(new IncomeStatementEntryViewModel(IncomeStatementEntityType.Income, "PrizeMoney", container,
                            x => x.Income.PrizeMoney,
                            (x, value) => x.Income.PrizeMoney = value));
            this.AddItem(new IncomeStatementEntryViewModel(IncomeStatementEntityType.Income, "TVRevenue", container,
                            x => x.Income.TVRevenue,
                            (x, value) => x.Income.TVRevenue = value));
            this.AddItem(new IncomeStatementEntryViewModel(IncomeStatementEntityType.Income, "CorporateFacilitiesIncome", container,
                            x => x.Income.CorporateFacilitiesIncome,
                            (x, value) => x.Income.CorporateFacilitiesIncome = value));
            // The getter and setter in each pair must name the same field. If a setter targeted a
            // different field, the row would show one value and save to another field.
            this.AddItem(new IncomeStatementEntryViewModel(IncomeStatementEntityType.Income, "SolidarityPayments", container,
                            x => x.Income.SolidarityPayments,
                            (x, value) => x.Income.SolidarityPayments = value));
        }
    }
}
