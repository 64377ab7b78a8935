/*
 * View model that pairs a named value with a highlight status, both raising change notifications,
 * and converts implicitly to its value so it can be used where a T is expected.
 */
using Norvatec.Mvvm.Enums;
using System;

namespace Norvatec.Mvvm.ViewModels;

public class HighlightableAttributeViewModel<T> : ViewModel
{
    /// <summary>
    /// Shared instance with an empty name, one for each closed type T.
    /// </summary>
    public static HighlightableAttributeViewModel<T> NullableInstance = new(string.Empty);

    private T value;
    private HighlightableAttributeStatus status;

    public HighlightableAttributeViewModel(string name)
        : base(true)
    {
        this.Name = name;
        this.Status = HighlightableAttributeStatus.None;
        // Runs after Status is set to None, so the reset follows the initial assignment.
        ResetChangedProperties();
    }

    public string Name { get; }

    public T Value
    {
        get => this.value;
        set => RaiseAndSetIfChanged(ref this.value, value);
    }

    public HighlightableAttributeStatus Status
    {
        get => this.status;
        set => RaiseAndSetIfChanged(ref this.status, value);
    }

    public override string ToString()
    {
        return value.ToString();
    }

    public void UpdateValueIfChangedIngame(Func<T> getterAction, Action<T> setterAction)
        => ExecuteIfChangedIngame(nameof(this.Value), getterAction, setterAction, this.value);

    public static implicit operator T(HighlightableAttributeViewModel<T> highlightableAttribute)
    {
        return highlightableAttribute.Value;
    }
}
