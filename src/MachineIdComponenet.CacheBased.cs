/// <summary>
///   Uses a cached value to identify a machine. If the cache is empty, delegates the composition to the underlying
///   component.
/// </summary>
class CachedComponent : IItemDescriptor
{
	public CachedComponent(IItemDescriptor component)
    {
        _component = component;
    }
	
    public string InnerName { get => _component?.Name; }
	/// <summary>
	/// Component must be non-null here and in GetValue. Only InnerName tolerates a null component.
	/// </summary>
	public bool IsInnerPersistent { get => _component.IsEnabled; }

    string IItemDescriptor.Name => InnerName;
    bool IItemDescriptor.IsEnabled => IsInnerPersistent;

    public string GetValue()
    {
        // The flag, not a null check, marks a value as cached, so a null result is cached too and
        // never retried.
        if (_isProcessed)
        {
            return _cachedValue;
        }

        _cachedValue = _component.GetValue();
        _isProcessed = true;

        return _cachedValue;
    }

    public override string ToString()
        => $"CacheBasedComponent({_component})";
    
    private bool _isProcessed;
    private string _cachedValue;
    private readonly IItemDescriptor _component;
}
