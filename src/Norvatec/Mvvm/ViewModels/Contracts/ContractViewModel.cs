/*
 * Base editing state shared by contract view models: type, wages, start date and end date, plus
 * the full list of ContractType values for a picker. The Contract is kept protected and readonly,
 * so subclasses such as PlayerContractViewModel can read and change it while the reference itself
 * stays fixed after construction.
 */
namespace Norvatec.Mvvm.ViewModels.Contracts
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Norvatec.Framework.GameObjects;
    using Norvatec.Mvvm.Interfaces;

    internal partial class ContractViewModel : ViewModel, IGenericView, ISavableView
    {
        private long wages;
        private DateTime startDate;
        private DateTime endDate;
        private IEnumerable<ContractType> contractTypes;
        private ContractType type;
        protected readonly Contract contract;

        public ContractViewModel(Contract contract)
        {
            // Enum.GetValues returns an untyped Array, so Cast is needed to turn it into a typed
            // sequence. The list is set before the contract is stored, and it does not depend on
            // the contract.
            this.ContractTypes = Enum.GetValues(typeof(ContractType)).Cast<ContractType>();
            this.contract = contract;
        }

        public ContractType Type { get => type; set => RaiseAndSetIfChanged(ref type, value); }
        public IEnumerable<ContractType> ContractTypes { get => contractTypes; set => RaiseAndSetIfChanged(ref contractTypes, value); }
        public long Wages { get => wages; set => RaiseAndSetIfChanged(ref wages, value); }
        public DateTime StartDate { get => startDate; set => RaiseAndSetIfChanged(ref startDate, value); }
        public DateTime EndDate { get => endDate; set => RaiseAndSetIfChanged(ref endDate, value); }
    }
}
