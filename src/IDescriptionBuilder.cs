using System.Collections.Generic;

/// <summary>
/// Makes one text of the parts of the machine's identity (a hash of their values, or their
/// names and values).
/// </summary>
internal interface IDescriptionBuilder
{
    string Compose(IEnumerable<IItemDescriptor> components);
}
