/*
 * Builds a list of contract view models for one person and passes view loading and saving on to
 * each entry. The constructor stores the person and fills the list at once, so the collection
 * exists before LoadView or SaveViewChanges runs. Both passing loops reach only entries that
 * implement IGenericView.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Interfaces;
using Norvatec.Mvvm.ViewModels.Contracts;
using Norvatec.Mvvm.ViewModels;

namespace Norvatec.Mvvm.ViewModels.Players
{
    internal partial class ContractsDetailsViewModel : ViewModel, IGenericView, ISavableView
    {
        private readonly Person currentPerson;

        public ContractsDetailsViewModel(Person person)
        {
            currentPerson = person;
            // InitContracts reads currentPerson, so the assignment must come first.
            InitContracts();
        }

        public ObservableCollection<ViewModel> Contracts
        {
            get => contracts;

            set => this.RaiseAndSetIfChanged(ref contracts, value, "Contracts");
        }

        public void LoadView()
        {
            foreach (object contract in contracts)
            {
                if (contract is IGenericView genericView)
                {
                    genericView.LoadView();
                }
            }
        }

        public string SaveViewChanges()
        {
            foreach (object contract in contracts)
            {
                if (contract is IGenericView genericView)
                {
                    genericView.SaveViewChanges();
                }
            }

            return string.Empty;
        }

        private void InitContracts()
        {
            // Set through the property so bindings get change notice; a null person leaves this
            // list empty.
            Contracts = new ObservableCollection<ViewModel>();

            if (currentPerson == null)
            {
                return;
            }

            List<Contract> contracts = currentPerson.Contracts;
            Contract contract = currentPerson.Contract;
            // Only the first loan contract in the person's list gets an entry, and it is added
            // before the main contract.
            Contract loanContract = contracts.FirstOrDefault(p => p is LoanContract);

            if (loanContract != null)
            {
                Contracts.Add(new PlayerLoanContractViewModel(loanContract as LoanContract));
            }

            if (contract != null)
            {
                // A main contract gets an entry only when the person is a Player; any other Person
                // gets none.
                if (currentPerson is Player currentPlayer)
                {
                    Contracts.Add(new PlayerContractViewModel(currentPlayer, contract));
                }
            }
        }
    }
}
