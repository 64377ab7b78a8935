using System;

/// <summary>
///   Uses a delegate to retrieve the value of a component.
/// </summary>
partial class DelegateComponent : IItemDescriptor
{
    public string Name3 => _name;
    public bool IsPersistent => _isCriticalForMachineSpecificity;

    string IItemDescriptor.Name => Name3;
    bool IItemDescriptor.IsEnabled => IsPersistent;

    /// <summary>
    /// The delegate runs on every call. Nothing is cached.
    /// </summary>
    public string GetValue()
    {
        return _valueRetrieveLogic();
    }

    private readonly Func<string> _valueRetrieveLogic;
    private readonly string _name;
    private readonly bool _isCriticalForMachineSpecificity;
}
