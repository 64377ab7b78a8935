/*
 * Builds the tabs of a staff member's page from one Staff object. The information, relations,
 * spoken-languages and swap view models are always created, and each receives the same Staff. A
 * contract view model exists only when the member has a contract. ShowContracts is worked out from
 * whether that contract view model is set.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.Contracts;
using Norvatec.Mvvm.ViewModels.Persons;
using Norvatec.Mvvm.ViewModels.Relations;

namespace Norvatec.Mvvm.ViewModels.StaffMembers
{
    internal class StaffPageViewModel : TabbedViewModel
    {
        /// <summary>
        /// The tabs that always apply are built here; the contract tab only for a member under
        /// contract, so ShowContracts reads false otherwise.
        /// </summary>
        public StaffPageViewModel(Staff staff)
        {
            // The staff object is passed to every tab even when it is null; only the contract tab
            // checks it here.
            Information = new InformationViewModel(staff);
            Relations = new RelationsViewModel(staff);
            SpokenLanguages = new SpokenLanguagesViewModel(staff);
            SwapStaff = new SwapStaffViewModel(staff);

            // The null test comes first, so HasContract is never read on a null staff object.
            if (staff != null && staff.HasContract)
                ContractsDetails = new ContractViewModel(staff.Contract);
        }

        public InformationViewModel Information
        {
            get => informationViewModel;
            set => RaiseAndSetIfChanged(ref informationViewModel, value);
        }
        
        public RelationsViewModel Relations
        {
            get => relationsViewModel;
            set => RaiseAndSetIfChanged(ref relationsViewModel, value);
        }
        
        public SpokenLanguagesViewModel SpokenLanguages
        {
            get => spokenLanguagesViewModel;
            set => RaiseAndSetIfChanged(ref spokenLanguagesViewModel, value);
        }
        
        public ContractViewModel ContractsDetails
        {
            get => contractViewModel;
            set => RaiseAndSetIfChanged(ref contractViewModel, value);
        }
        
        public SwapStaffViewModel SwapStaff
        {
            get => swapStaffViewModel;
            set => RaiseAndSetIfChanged(ref swapStaffViewModel, value);
        }

        /// <summary>
        /// Has no backing field; it is worked out again on each read.
        /// </summary>
        public bool ShowContracts => ContractsDetails != null;
        
        private InformationViewModel informationViewModel;
        private RelationsViewModel relationsViewModel;
        private SpokenLanguagesViewModel spokenLanguagesViewModel;
        private ContractViewModel contractViewModel;
        private SwapStaffViewModel swapStaffViewModel;
    }
}
