/*
 * Edits a club's full finance figures. LoadView copies the transfer budgets, wage figures, average
 * ticket price, stadium rental and transfer-revenue share from the wrapped FinancesBase into
 * bindable properties, and SaveViewChanges writes the edited ones back. Each setter goes through
 * RaiseAndSetIfChanged, so bound views are notified only when a value actually differs. Both
 * methods extend the base overview class by calling its version of the same step, and both end
 * with ResetChangedProperties. Until LoadView runs, every property holds its default of zero.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Interfaces;

namespace Norvatec.Mvvm.ViewModels.Clubs.Finances
{
    internal class FinancesOverviewViewModel : BasicFinancesOverviewViewModel, IGenericView, ISavableView
    {
        private long budgetSeason;
        private long budgetRemain;
        private long wageBudget;
        private long wageUsed;
        private long maxWage;
        private float averageMatchTicketPrice;
        private long stadiumRental;
        private sbyte transferRevenueMadeAvailable;
        /// <summary>
        /// Also handed to the base constructor; this class keeps its own typed reference so it can
        /// read and write the full-finance members that the base does not cover.
        /// </summary>
        private readonly FinancesBase finances;

        public FinancesOverviewViewModel(FinancesBase finances) :base(finances)
        {
            this.finances = finances;
        }

        public long BudgetSeason { get => budgetSeason; set => this.RaiseAndSetIfChanged(ref budgetSeason, value); }
        public long BudgetRemain { get => budgetRemain; set => this.RaiseAndSetIfChanged(ref budgetRemain, value); }
        public long WageBudget { get => wageBudget; set => this.RaiseAndSetIfChanged(ref wageBudget, value); }
        public long WageUsed { get => wageUsed; set => this.RaiseAndSetIfChanged(ref wageUsed, value); }
        public long MaxWage { get => maxWage; set => this.RaiseAndSetIfChanged(ref maxWage, value); }
        public float AverageMatchTicketPrice { get => averageMatchTicketPrice; set => this.RaiseAndSetIfChanged(ref averageMatchTicketPrice, value); }
        public long StadiumRental { get => stadiumRental; set => this.RaiseAndSetIfChanged(ref stadiumRental, value); }
        public sbyte TransferRevenueMadeAvailable { get => transferRevenueMadeAvailable; set => this.RaiseAndSetIfChanged(ref transferRevenueMadeAvailable, value); }

        /// <summary>
        /// The base load runs first, then this class copies its own figures, then change tracking
        /// is cleared, so the values assigned while loading become the starting point rather than
        /// pending edits.
        /// </summary>
        public override void LoadView()
        {
            base.LoadView();
            this.BudgetSeason = this.finances.SeasonTransferBudget;
            this.BudgetRemain = this.finances.RemainingTransferBudget;
            this.WageBudget = this.finances.WageBudget;
            this.WageUsed = this.finances.WageBudgetUsed;
            this.MaxWage = this.finances.MaxWage;
            this.AverageMatchTicketPrice = this.finances.AverageMatchTicketPrice;
            this.StadiumRental = this.finances.StadiumRentalPerYear;
            this.TransferRevenueMadeAvailable = this.finances.TransferRevenueMadeAvailable;

            ResetChangedProperties();
        }
        public override string SaveViewChanges()
        {
            // Each call passes the property's name, a read delegate and a write delegate on the
            // finances object, and the view's current value to ExecuteIfChangedIngame. WageUsed is
            // loaded in LoadView but has no call here, so this method does not write it back.
            this.ExecuteIfChangedIngame(nameof(this.BudgetSeason), () => this.finances.SeasonTransferBudget, value => finances.SeasonTransferBudget = value, BudgetSeason);
            this.ExecuteIfChangedIngame(nameof(this.BudgetRemain), () => this.finances.RemainingTransferBudget, value => finances.RemainingTransferBudget = value, BudgetRemain);
            this.ExecuteIfChangedIngame(nameof(this.WageBudget), () => this.finances.WageBudget, value => finances.WageBudget = value, WageBudget);
            this.ExecuteIfChangedIngame(nameof(this.MaxWage), () => this.finances.MaxWage, value => finances.MaxWage = value, MaxWage);
            this.ExecuteIfChangedIngame(nameof(this.AverageMatchTicketPrice), () => this.finances.AverageMatchTicketPrice, value => finances.AverageMatchTicketPrice = value, AverageMatchTicketPrice);
            this.ExecuteIfChangedIngame(nameof(this.StadiumRental), () => this.finances.StadiumRentalPerYear, value => finances.StadiumRentalPerYear = value, StadiumRental);
            this.ExecuteIfChangedIngame(nameof(this.TransferRevenueMadeAvailable), () => this.finances.TransferRevenueMadeAvailable, value => finances.TransferRevenueMadeAvailable = value, TransferRevenueMadeAvailable);
            // The base save runs after this class's own fields are handled. Its return value is
            // discarded, and the message below is returned instead.
            base.SaveViewChanges();
            ResetChangedProperties();
            // The text is looked up by key through LanguageText, so the caller receives a
            // localized confirmation rather than an empty string.
            return LanguageText.GetText("/MainWindow/ClubFinances/SaveMessage/@Name");
        }
    }
}
