/// <summary>
/// Formats a component as its raw value, with null becoming an empty string.
/// </summary>
class RawComponentEncoder : IDescriptorFormatter
{
    internal RawComponentEncoder()
    { }

    public string Format(IItemDescriptor component)
    {
        return component.GetValue() ?? string.Empty;
    }
}
