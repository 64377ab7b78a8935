/*
 * Sample view model that holds Person objects in an observable collection for a data grid.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Norvatec.Mvvm.ViewModels;

namespace DordaNix.SamplesPages;

internal class DataGridSampleViewModel : ViewModel
{
    private ObservableCollection<Person> persons;

    public DataGridSampleViewModel(IEnumerable<Person> personsList) : base(false)
    {
        // The sequence is copied into a new collection, so later changes to personsList do not
        // show here.
        Persons = new ObservableCollection<Person>(personsList);
    }

    public ObservableCollection<Person> Persons
    {
        get { return this.persons; }
        set { this.RaiseAndSetIfChanged(ref persons, value); }
    }
}
