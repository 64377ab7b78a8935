using System;
using System.Collections.Generic;
using System.Linq;

class ComponentIdFormatter : IDescriptionBuilder
{
    internal ComponentIdFormatter(IDescriptorFormatter encoder)
    {
        if (encoder is null)
        {
            throw new ArgumentNullException(nameof(encoder));
        }

        _componentEncoder = encoder;
    }

    /// <summary>
    ///   Combines all provided components into a single JSON representation holding the name
    ///   and the encoded value of each individual component.
    /// </summary>
    /// <param name="components">The components to combine.</param>
    /// <returns>
    ///   The combined representation of the components.
    /// </returns>
    public string Compose(IEnumerable<IItemDescriptor> components)
    {
        if (components is null)
        {
            throw new ArgumentNullException(nameof(components));
        }

        // Produces one Name/Data entry per component, in enumeration order. Null components are
        // not checked.
        return JsonHelper.Serialize(components.Select(ToMachineIdPart));
    }

    private MachineIdPart ToMachineIdPart(IItemDescriptor component)
    {
        // Data comes from the injected formatter, so whether a value is hashed or raw depends on
        // that formatter.
        return new MachineIdPart
        {
            Name = component.Name,
            Data = _componentEncoder.Format(component)
        };
    }

    private class MachineIdPart
    {
        public string Name { get; set; }
        public string Data { get; set; }
    }

    private readonly IDescriptorFormatter _componentEncoder;
}
