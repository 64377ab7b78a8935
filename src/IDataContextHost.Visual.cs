using System;

public partial interface IDataContextHost
{
    /// <summary>
    /// The same notification as DataContextChanged, for views that name it so (IUiElement).
    /// </summary>
    event EventHandler VisualDataContextChanged
    {
        add { DataContextChanged += value; }
        remove { DataContextChanged -= value; }
    }
}
