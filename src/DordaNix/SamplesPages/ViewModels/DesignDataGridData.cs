/*
 * Design-time data for a data grid. The static constructor fills the shared Items collection with
 * three fixed entries before the type is first used.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Norvatec.Mvvm.ViewModels;

namespace DordaNix.SamplesPages.ViewModels;

public class DesignDataGridData : ViewModel
{
    /// <summary>
    /// This is a public static field, so every instance and caller share one collection.
    /// </summary>
    public static ObservableCollection<DesignDataGridItem> Items;


    static DesignDataGridData()
    {
        Items = new ObservableCollection<DesignDataGridItem>(new List<DesignDataGridItem>()
        {
            new DesignDataGridItem("Test 1", "Portugal"),
            new DesignDataGridItem("Test 2", "Spain"),
            new DesignDataGridItem("Test 3", "Brasil"),
        });
    }

    public DesignDataGridData() : base(false)
    {
    }
}
