using System;
using Avalonia.Controls;

namespace DordaNix.Controls
{
    /// <summary>
    /// The busy mark of the user account's toolbar button: a progress bar that runs without an end
    /// while IsIndeterminate is set, drawn with the progress bar's own template.
    /// </summary>
    public class ProgressRing : ProgressBar
    {
        protected override Type StyleKeyOverride => typeof(ProgressBar);
    }
}
