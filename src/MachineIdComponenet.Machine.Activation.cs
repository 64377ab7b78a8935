using System;

partial class DelegateComponent
{
    internal DelegateComponent(string name, Func<string> valueRetrieveLogic, bool isCriticalForMachineSpecificity)
    {
        _name = name;
        _valueRetrieveLogic = valueRetrieveLogic;
        _isCriticalForMachineSpecificity = isCriticalForMachineSpecificity;
    }
}
