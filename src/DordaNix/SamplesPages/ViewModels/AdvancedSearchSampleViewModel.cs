using Norvatec.Mvvm.ViewModels;
using Norvatec.Mvvm.ViewModels.AdvancedSearch;
using System.Windows.Input;

namespace DordaNix.SamplesPages.ViewModels
{
    /// <summary>
    /// Sample viewmodel for showing the advanced search dialog.
    /// </summary>
    class AdvancedSearchSampleViewModel : ViewModel
    {
        /// <summary>
        /// Gets the <see cref="ICommand"/> to reset the filters.
        /// </summary>
        public ICommand ResetCommand { get; private set; }

        /// <summary>
        /// Gets the <see cref="ICommand"/> to open the advanced search dialog.
        /// </summary>
        public ICommand OpenDialogCommand { get; private set; }

        /// <summary>
        /// Age range shown by the advanced search sample. Replacing the whole range raises a change
        /// only when the value differs.
        /// </summary>
        public RangeValues Age
        {
            get => age;
            set => RaiseAndSetIfChanged(ref age, value);
        }

        /// <summary>
        /// Changes Lower on the existing range instead of replacing Age, so Age itself raises no
        /// change. Age must already be set.
        /// </summary>
        private void ResetCamera()
        {
            Age.Lower = 20;
        }

        private void OpenDialog()
        {
            // Passes the stored advanced-search view model, with null for both remaining
            // arguments.
            CacheHolder.Cache.ShowAdvancedSearchDialog(advancedSearchViewModel, null, null);
        }

        private RangeValues age;
        private AdvancedSearchViewModel advancedSearchViewModel;
    }
}
