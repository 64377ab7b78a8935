using System.Collections.ObjectModel;

namespace Norvatec.Mvvm.ViewModels.Persons
{
    internal partial class SpokenLanguagesViewModel
    {
        private ObservableCollection<SpokenLanguageItemViewModel> items = new ObservableCollection<SpokenLanguageItemViewModel>();
        private ObservableCollection<SpokenLanguageItemViewModel> selectedItems = new ObservableCollection<SpokenLanguageItemViewModel>();

        /// <summary>
        /// Lists one item per language line of the person, and clears the selection.
        /// </summary>
        public void LoadView()
        {
            var list = new ObservableCollection<SpokenLanguageItemViewModel>();

            if (person != null)
            {
                foreach (var languageSpoken in person.Languages)
                {
                    list.Add(new SpokenLanguageItemViewModel(languageSpoken));
                }
            }

            Items = list;
            SelectedItems = new ObservableCollection<SpokenLanguageItemViewModel>();
        }
    }
}
