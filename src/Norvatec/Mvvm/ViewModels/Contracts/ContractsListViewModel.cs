/*
 * Builds the list of contract view models shown for one person and passes load and save calls on
 * to each child that implements IGenericView. LoadView rebuilds the list from the person's
 * contracts and then loads each child. SaveViewChanges saves each child and returns an empty
 * string. For a Player, the list is the loan contract if there is one, then the current full
 * contract, then future normal contracts; for any other person it is every full contract. The
 * selection is kept by position across rebuilds.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.GameObjects.Contracts;
using Norvatec.Mvvm.Interfaces;

namespace Norvatec.Mvvm.ViewModels.Contracts
{
    class ContractsListViewModel : ViewModel, IGenericView, ISavableView
    {
        private ObservableCollection<ViewModel> contracts;
        private readonly Person currentPerson;
        private int selectedIndex;
        private ViewModel selectedItem;

        /// <summary>
        /// A null person is allowed and gives an empty list on each load.
        /// </summary>
        public ContractsListViewModel(Person person) : base(false)
        {
            this.currentPerson = person;
            Contracts = new ObservableCollection<ViewModel>();
        }

        public ObservableCollection<ViewModel> Contracts
        {
            get => contracts;
            set => RaiseAndSetIfChanged(ref contracts, value);
        }

        public ViewModel SelectedItem
        {
            get => selectedItem;
            set => RaiseAndSetIfChanged(ref selectedItem, value);
        }

        public int SelectedIndex
        {
            get => selectedIndex;
            set
            {
                // A negative value is replaced by 0 when there are contracts; with an empty list,
                // a value such as -1 is stored as given.
                if (value < 0)
                {
                    if (Contracts.Any())
                    {
                        RaiseAndSetIfChanged(ref selectedIndex, 0);
                        return;
                    }
                }
                RaiseAndSetIfChanged(ref selectedIndex, value);
            }
        }

        public void LoadView()
        {
            InitContracts();
            // This loops over the list that InitContracts just replaced, so every child loaded
            // here is a new instance.
            foreach (var vm in contracts)
            {
                if (vm is IGenericView v)
                {
                    v.LoadView();
                }
            }
        }

        public string SaveViewChanges()
        {
            foreach (var vm in contracts)
            {
                if (vm is IGenericView v)
                {
                    // Each child's returned string is ignored.
                    v.SaveViewChanges();
                }
            }

            return string.Empty;
        }

        private void InitContracts()
        {
            var vms = new List<ViewModel>();
            if (currentPerson != null)
            {
                var basicContracts = currentPerson.Contracts;
                if (currentPerson is Player p)
                {
                    // This is null when the current contract is not a FullContract, and the loan
                    // view model then gets a null club name.
                    var contract = currentPerson.Contract as FullContract;
                    var futureContracts = p.FutureContracts;
                    // Only the first loan contract is shown.
                    var loanContract = basicContracts.FirstOrDefault(c => c is LoanContract);
                    if (loanContract != null)
                    {
                        vms.Add(new PlayerLoanContractViewModel(loanContract as LoanContract,
                            contract?.Club?.Name));
                    }

                    if (contract != null)
                    {
                        vms.Add(new PlayerContractViewModel(p, contract, false));
                    }

                    if (futureContracts != null)
                    {
                        foreach (FullContract fc in futureContracts)
                        {
                            if (fc != null)
                            {
                                // Future contracts of any other class type are left out.
                                if (fc.ContractClassType == ContractClassType.NormalContract)
                                {
                                    vms.Add(new PlayerContractViewModel(p, fc, true));
                                }
                            }
                        }
                    }
                }
                else
                {
                    foreach (BasicContract contract in basicContracts)
                    {
                        if (contract is FullContract fc)
                        {
                            vms.Add(new ContractViewModel(fc));
                        }
                    }
                }
            }

            // The position is read before the list is replaced, because the new list holds new
            // instances and IndexOf on it would not find the old item.
            var index = SelectedItem != null && this.Contracts != null
                ? this.Contracts.IndexOf(SelectedItem) : -1;

            Contracts = new ObservableCollection<ViewModel>(vms);
            // If the old selection was at position 2 and the new list has 2 items, 2 >= 2, so the
            // first item is selected instead; an empty list gives null.
            if (index >= this.Contracts.Count || index <= -1)
            {
                SelectedItem = this.Contracts.FirstOrDefault();
            }
            else
            {
                SelectedItem = this.Contracts[index];
            }
        }
    }
}
