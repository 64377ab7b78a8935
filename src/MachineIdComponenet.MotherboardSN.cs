partial class ValueListComponent : IItemDescriptor
{
    /// <summary>
    /// Wraps the single value in a one-element array and defers to the constructor taking an array
    /// of values.
    /// </summary>
    internal ValueListComponent(string name, string value, bool isCritical = false)
        : this(name, new[] { value }, isCritical)
    { }

    public string DisplayName => _name;
    /// <summary>
    /// Always true, independent of the criticality flag passed in.
    /// </summary>
    public bool IsPersistent => true;

    string IItemDescriptor.Name => DisplayName;
    bool IItemDescriptor.IsEnabled => IsPersistent;

    private readonly string[] _values;
    private readonly bool _isCritical;
    private readonly string _name;
}
