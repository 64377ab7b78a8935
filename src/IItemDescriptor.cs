/// <summary>
/// One named part of the machine's identity: whether it takes part, and its value.
/// </summary>
internal interface IItemDescriptor
{
    string Name { get; }

    bool IsEnabled { get; }

    string GetValue();
}
