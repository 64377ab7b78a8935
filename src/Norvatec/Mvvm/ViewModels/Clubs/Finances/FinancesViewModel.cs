/*
 * Builds the tabbed finances screen for one club by creating child view models for income
 * statements, sponsors and other income, loans, and one of two overview variants. The constructor
 * picks the overview from the club's FinancesType: Full gets the editable
 * FinancesOverviewViewModel in Overview, and any other type gets a BasicFinancesOverviewViewModel
 * in BasicOverview. The other overview property stays null, and ShowFinances and ShowBasicFinances
 * are derived from which of the two is set.
 */
using Norvatec.Framework.GameObjects;

namespace Norvatec.Mvvm.ViewModels.Clubs.Finances
{
    internal class FinancesViewModel : TabbedViewModel
    {
        private FinancesOverviewViewModel overviewViewModel;
        private BasicFinancesOverviewViewModel basicOverviewViewModel;
        private Norvatec.Mvvm.ViewModels.Clubs.Finances.History.IncomeStatementContainerViewModel incomeStatementContainerViewModel;
        private SponsorsAndOtherIncomesViewModel sponsorsAndOtherIncomesViewModel;
        private LoansViewModel loansViewModel;
        
        public FinancesViewModel(Framework.GameObjects.Club club)
        {
            var finances = club.Finances;
            // The `as` cast yields null when the club's finances object is not a Finances
            // instance, and in that case the income statement container receives null.
            this.IncomeStatementContainer = new Norvatec.Mvvm.ViewModels.Clubs.Finances.History.IncomeStatementContainerViewModel(finances as Framework.GameObjects.Finances);
            if (finances.FinancesType != FinancesType.Full)
                this.BasicOverview = new BasicFinancesOverviewViewModel(finances);
            else
                this.Overview = new FinancesOverviewViewModel(finances);
            this.SponsorsAndOtherIncomes = new SponsorsAndOtherIncomesViewModel(club);
            this.Loans = new LoansViewModel(club);
        }

        public FinancesOverviewViewModel Overview
        {
            get => overviewViewModel;
            set
            {
                this.RaiseAndSetIfChanged(ref overviewViewModel, value);
                // ShowFinances is computed from Overview rather than stored, so it has to be
                // announced again after every assignment here for bindings to refresh.
                this.RaisePropertyChanged(nameof(ShowFinances));
            }
        }
        public BasicFinancesOverviewViewModel BasicOverview
        {
            get => basicOverviewViewModel;
            set
            {
                this.RaiseAndSetIfChanged(ref basicOverviewViewModel, value);
                this.RaisePropertyChanged(nameof(ShowFinances));
            }
        }
        public SponsorsAndOtherIncomesViewModel SponsorsAndOtherIncomes
        {
            get => sponsorsAndOtherIncomesViewModel;
            set => this.RaiseAndSetIfChanged(ref sponsorsAndOtherIncomesViewModel, value);
        }
        public LoansViewModel Loans
        {
            get => loansViewModel;
            set => this.RaiseAndSetIfChanged(ref loansViewModel, value);
        }
        public Mvvm.ViewModels.Clubs.Finances.History.IncomeStatementContainerViewModel IncomeStatementContainer { get => incomeStatementContainerViewModel; set => this.RaiseAndSetIfChanged(ref incomeStatementContainerViewModel, value); }

        /// <summary>
        /// True only for clubs whose FinancesType is Full, since only then does the constructor set
        /// Overview.
        /// </summary>
        public bool ShowFinances
        {
            get
            {
                return Overview != null;
            }
        }

        public bool ShowBasicFinances
        {
            get
            {
                return BasicOverview != null;
            }
        }
    }
}
