using System;
using System.Collections.Generic;
using Microsoft.Extensions.Logging;

/// <summary>
///   Retrieves the value of a component once by transforming its configured input and caches the result.
///   If the value cannot be retrieved, the failure is logged and the value is null.
/// </summary>
class StoredValueComponent : IItemDescriptor
{
    internal StoredValueComponent(ILogger logger, string name, string saveFile, ITextTransformer transformer)
    {
        _logger = logger;
        _name = name;
        _saveFile = saveFile;
        _transformer = transformer;
    }

    public string ComponentName => _name;
    public bool IsPersistent => true;

    string IItemDescriptor.Name => ComponentName;
    bool IItemDescriptor.IsEnabled => IsPersistent;

    public string GetValue()
    {
        // The flag caches a null result as well, so the transform runs at most once.
        if (_isProcessed)
        {
            return _value;
        }

        _value = RetrieveValue();
        _isProcessed = true;

        return _value;
    }

    private string RetrieveValue()
    {
        try
        {
            // A throwing transform is the only failure path. A transform that returns null without
            // throwing is passed back as is.
            return _transformer.Transform(_saveFile);
        }
        catch (Exception e)
        {
            // The component name goes into the log scope so the warning can be traced to its
            // component.
            using (_logger.BeginScope(new Dictionary<string, string> { ["Name"] = ComponentName }))
            {
                _logger.LogWarning(e, e.Message);
            }
        }

        return null;
    }

    private readonly ILogger _logger;
    private readonly string _name;
    private readonly string _saveFile;
    private readonly ITextTransformer _transformer;
    private bool _isProcessed;
    private string _value;
}
