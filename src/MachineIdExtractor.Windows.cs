/*
 * Produces a machine identifier as a title and a subtitle from a lazily built component collector.
 * The collector is configured with a truncating SHA-256 hasher and the data file path, then filled
 * with components chosen by platform. The title is the collector's string form. The subtitle is
 * its output from a per-component formatter of Base64 SHA-256 hashes, Base64-encoded once more.
 * Results live in static fields.
 */
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using Microsoft.Extensions.Logging;

class MachineIdProvider : IStringProvider
{
    internal MachineIdProvider(ILogger logger, string registryDataPath)
    {
        _dataFilePath = registryDataPath;
        _logger = logger;
    }

    string IStringProvider.GetTitle()
    {
        if (!string.IsNullOrEmpty(_id))
        {
            return _id;
        }

        return GetData().Item1;
    }

    /// <summary>
    /// A non-empty stored subtitle short-circuits; otherwise GetData recomputes both values and
    /// returns the second.
    /// </summary>
    string IStringProvider.GetSubtitle()
    {
        if (!string.IsNullOrEmpty(_moboSerial))
        {
            return _moboSerial;
        }

        return GetData().Item2;
    }

    private (string, string) GetData()
    {
        // Only the output strings are rebuilt here; GetComposition hands back the cached collector
        // after the first call.
        var formatter = new ComponentIdFormatter(new HashingComponentEncoder(() => SHA256.Create(), new Base64ByteEncoder()));
        ComponentCollector composition = GetComposition();

        _id = composition.ToString();
        _moboSerial = StringEncodingExtensions.EncodeBase64(composition.Build(formatter));

        return (_id, _moboSerial);
    }

    private ComponentCollector GetComposition()
    {
        if (!(_composition is null))
        {
            return _composition;
        }

        var collector = new ComponentCollector(_logger);
        ComponentPipeline.UseDataFile(ComponentPipeline.UseFormatter(collector, new TruncatedComponentHasher(() => SHA256.Create(), new Base64ByteEncoder())), _dataFilePath);

        // On Windows, regular board components follow the Windows-specific set, and identity
        // components come last.
        if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
        {
            ComponentPipeline.AddIdentityComponents(ComponentPipeline.AddBoardComponents(ComponentPipeline.AddWindowsComponents(ComponentPipeline.AddSecondaryComponents(ComponentPipeline.AddPrimaryComponents(collector)))));

            // Each component is evaluated to count nulls; two missing values are tolerated, while
            // three or more add fallback components.
            int missingCount = collector.Components.Where(c => c.GetValue() == null).Count();

            if (missingCount > 2)
            {
                ComponentPipeline.AddFallbackComponents(collector);
                _logger.LogWarning($"Legacy - Unable to retrieve data from {missingCount} components");
            }
        }
        else if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
        {
            // Reached only on macOS; Linux and other platforms leave the collector with no added
            // components.
            ComponentPipeline.AddBoardComponents(ComponentPipeline.AddSecondaryComponents(ComponentPipeline.AddPrimaryComponents(collector)));
        }

        return _composition = collector;
    }

    /// <summary>
    /// Shared across all instances of this class, so one computed pair serves every later caller.
    /// </summary>
    private static string _id = string.Empty;
    private static string _moboSerial = string.Empty;
    private readonly string _dataFilePath;
    private readonly ILogger _logger;
    private ComponentCollector _composition;
}
