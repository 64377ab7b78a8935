/*
 * Builds a machine identifier from platform-specific components and exposes it as a title and a
 * subtitle. The first request assembles a component collector configured with a truncating SHA-256
 * hasher and the data file path. The title is the collector's string form. The subtitle is the
 * collector built with a per-component formatter of Base64 SHA-256 hashes, then Base64-encoded
 * again. Both results are kept in static fields.
 */
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using Microsoft.Extensions.Logging;

class FallbackMachineIdProvider : IStringProvider
{
    internal FallbackMachineIdProvider(ILogger logger, string registryDataPath)
    {
        _dataFilePath = registryDataPath;
        _logger = logger;
    }

    /// <summary>
    /// Returns the stored identifier once set; otherwise GetData fills both static fields and its
    /// first item is returned.
    /// </summary>
    string IStringProvider.GetTitle()
    {
        if (!string.IsNullOrEmpty(_id))
        {
            return _id;
        }

        return GetData().Item1;
    }

    string IStringProvider.GetSubtitle()
    {
        if (!string.IsNullOrEmpty(_moboSerial))
        {
            return _moboSerial;
        }

        return GetData().Item2;
    }

    /// <summary>
    /// The formatter is recreated on each call, but the composition is reused, so repeated calls
    /// only rebuild the output strings.
    /// </summary>
    private (string, string) GetData()
    {
        var formatter = new ComponentIdFormatter(new HashingComponentEncoder(() => SHA256.Create(), new Base64ByteEncoder()));
        ComponentCollector composition = GetComposition();

        _id = composition.ToString();
        _moboSerial = StringEncodingExtensions.EncodeBase64(composition.Build(formatter));

        return (_id, _moboSerial);
    }

    /// <summary>
    /// Built once per instance; later calls return the same collector.
    /// </summary>
    private ComponentCollector GetComposition()
    {
        if (!(_composition is null))
        {
            return _composition;
        }

        var collector = new ComponentCollector(_logger);
        ComponentPipeline.UseDataFile(ComponentPipeline.UseFormatter(collector, new TruncatedComponentHasher(() => SHA256.Create(), new Base64ByteEncoder())), _dataFilePath);

        if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
        {
            ComponentPipeline.AddIdentityComponents(ComponentPipeline.AddAlternateBoardComponents(ComponentPipeline.AddWindowsComponents(ComponentPipeline.AddSecondaryComponents(ComponentPipeline.AddPrimaryComponents(collector)))));

            // Counting calls GetValue on every collected component; with three or more null
            // values, for example three of eight, fallback components are appended and a warning
            // logged.
            int missingCount = collector.Components.Where(c => c.GetValue() == null).Count();

            if (missingCount > 2)
            {
                ComponentPipeline.AddFallbackComponents(collector);
                _logger.LogWarning($"Unable to retrieve data from {missingCount} components");
            }
        }
        else if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
        {
            // On macOS only primary, secondary and board components are added; on any other
            // platform no components are added here.
            ComponentPipeline.AddBoardComponents(ComponentPipeline.AddSecondaryComponents(ComponentPipeline.AddPrimaryComponents(collector)));
        }

        return _composition = collector;
    }

    /// <summary>
    /// Static, so the first values computed are shared by every instance of this class, whatever
    /// data file path it was given.
    /// </summary>
    private static string _id = string.Empty;
    private static string _moboSerial = string.Empty;
    private readonly string _dataFilePath;
    private readonly ILogger _logger;
    private ComponentCollector _composition;
}
