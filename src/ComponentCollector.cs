using System.Collections.Generic;
using Microsoft.Extensions.Logging;

/// <summary>
/// The parts of the machine's identity in the order they were added, with the builder that makes
/// the id of them and the data file that the parts kept on disk use.
/// </summary>
internal class ComponentCollector
{
    private readonly List<IItemDescriptor> _components = new List<IItemDescriptor>();

    internal ComponentCollector(ILogger logger)
    {
        Logger = logger;
    }

    internal ILogger Logger { get; }

    internal IEnumerable<IItemDescriptor> Components => _components;

    internal IDescriptionBuilder Formatter { get; set; }

    internal string DataFilePath { get; set; }

    internal ComponentCollector Add(IItemDescriptor component)
    {
        _components.Add(component);
        return this;
    }

    internal string Build(IDescriptionBuilder builder)
    {
        return builder.Compose(_components);
    }

    /// <summary>
    /// The id: the parts as the collector's own builder composes them.
    /// </summary>
    public override string ToString()
    {
        return Build(Formatter);
    }
}
