/*
 * One row of design-time grid data, with a name and a country. Both are given to the constructor
 * and both can be changed later through their setters.
 */
using Norvatec.Mvvm.ViewModels;

namespace DordaNix.SamplesPages.ViewModels;

public class DesignDataGridItem : ViewModel
{
    private string name;
    private string country;

    public DesignDataGridItem(string name, string country) : base(false)
    {
        Name = name;
        Country = country;
    }

    public string Name
    {
        get { return this.name; }
        set { this.RaiseAndSetIfChanged(ref name, value); }
    }

    public string Country
    {
        get { return this.country; }
        set { this.RaiseAndSetIfChanged(ref country, value); }
    }
}
