using System.Collections.Generic;

internal interface IItemFilterChain<T>
{
    IEnumerable<T> Apply(IEnumerable<T> items);

    void ResetFilters();
}

internal interface IItemFilter<T>
{
    IEnumerable<T> Filter(IEnumerable<T> items);

    void ResetFilters();
}

internal interface IEntityInfo
{
    string GetName();

    bool IsValid();
}

/// <summary>
/// Untyped indexed view; ItemAt returns object, so value-type items come back boxed.
/// </summary>
internal interface IIndexedValues
{
    int Size { get; }

    object ItemAt(int index);
}

internal interface ICounter
{
    int Level { get; set; }

    /// <summary>
    /// Adjust receives only a direction; the step size is left to the implementation.
    /// </summary>
    int Adjust(bool increase);
}

internal interface IKeyResolver
{
    string Resolve(string value);

    string Key { get; }
}

internal interface IByteEncoder
{
    string Encode(byte[] data);
}

internal interface IDescriptorFormatter
{
    string Format(IItemDescriptor descriptor);
}

/// <summary>
/// The filter of the advanced search's relations panels: an <see cref="IItemFilter{T}"/> under
/// the name they use (an alias cannot name an open generic type).
/// </summary>
internal interface IViewModelFilter<T> : IItemFilter<T>
{
}

/// <summary>
/// The mass edit's presets panel: an <see cref="IItemFilterChain{T}"/> under the name it uses.
/// </summary>
internal interface IPresetsViewModel<T> : IItemFilterChain<T>
{
}
