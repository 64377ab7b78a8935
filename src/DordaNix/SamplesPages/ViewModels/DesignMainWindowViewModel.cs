/*
 * A main window view model built with null for both base arguments, using the design header view
 * model.
 */
using Norvatec.Mvvm.ViewModels;

namespace DordaNix.SamplesPages.ViewModels
{
    internal class DesignMainWindowViewModel : MainWindowViewModel
    {
        public DesignMainWindowViewModel() : base(null, null)
        {
            FmrteHeaderViewModel = new DesignFmrteHeaderViewModel();
        }
    }
}
