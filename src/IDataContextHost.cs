using System;

/// <summary>
/// A view whose data context a tabbed view model reads, and waits for while it is still unset.
/// </summary>
public partial interface IDataContextHost
{
    object DataContext { get; }

    event EventHandler DataContextChanged;

    /// <summary>
    /// The same notification as DataContextChanged, for views that name it so.
    /// </summary>
    event EventHandler ViewDataContextChanged
    {
        add { DataContextChanged += value; }
        remove { DataContextChanged -= value; }
    }
}
