/*
 * Attribute view model that holds a source and a target value and exposes their integer
 * difference, which it announces again whenever either side is set.
 */
using System;

namespace Norvatec.Mvvm.ViewModels;

public class ComparableHighlightableAttributeViewModel<T> : HighlightableAttributeViewModel<T>
{
    private T sourceValue;
    private T targetValue;

    public ComparableHighlightableAttributeViewModel(string name, T source, T target)
        : base(name)
    {
        this.Source = source;
        this.Target = target;
    }

    public int Difference
    {
        get
        {
            int source = Convert.ToInt32(Source);
            int target = Convert.ToInt32(Target);
            // Gives target minus source after Convert.ToInt32, so source 12 and target 15 give 3,
            // and a null value converts to 0.
            return target - source;
        }
        // Assignments are discarded, so the value always comes from Source and Target.
        set { return; }
    }

    public T Source
    {
        get => this.sourceValue;
        set
        {
            this.RaiseAndSetIfChanged(ref this.sourceValue, value);
            RaisePropertyChanged(nameof(this.Difference));
        }
    }

    public T Target
    {
        get => this.targetValue;
        set
        {
            this.RaiseAndSetIfChanged(ref this.targetValue, value);
            RaisePropertyChanged(nameof(this.Difference));
        }
    }
}
