/*
 * Builds the shared logging: one Serilog pipeline, enriched with version, filtered exception
 * details and culture, that writes to a JSON file, the console or both, and is split into four
 * category loggers exposed as static properties. Initialize or ConfigureSinks must run before any
 * logger is used. SetVerbose changes the shared levelSwitch and does nothing while that switch is
 * null.
 */
using System;
using Norvatec.Framework.Logging;
using Serilog;
using Serilog.Core;
using Serilog.Events;
using Serilog.Exceptions;
using Serilog.Exceptions.Core;
using Serilog.Extensions.Logging;
using Serilog.Formatting.Json;

internal static partial class FrameworkLog
{
    /// <summary>
    /// Level control shared with the file sink and, when no path is given, the console sink; a sink
    /// given null falls back to its own minimum level.
    /// </summary>
    private static LoggingLevelSwitch levelSwitch;

    private static long maxLogSize = 10485760L;

    internal static DateTime expiration = DateTime.MaxValue;

    /// <summary>
    /// These four are null until CreateLoggers runs, and each ConfigureSinks call replaces all of
    /// them.
    /// </summary>
    internal static IFmrteLogger LicenseLogger { get; set; }

    internal static IFmrteLogger GameLoaderLogger { get; set; }

    internal static IFmrteLogger GeneralLogger { get; set; }

    internal static IFmrteLogger DiagnosticsLogger { get; set; }

    /// <summary>
    /// The general log, under the name that services use.
    /// </summary>
    internal static IFmrteLogger Logger => GeneralLogger;

    /// <summary>
    /// Changing MinimumLevel takes effect on sinks already built with this switch, so no
    /// reconfiguration is needed; false restores Information.
    /// </summary>
    internal static void SetVerbose(bool verbose)
    {
        if (levelSwitch == null)
        {
            return;
        }

        if (verbose)
        {
            levelSwitch.MinimumLevel = LogEventLevel.Verbose;
            return;
        }

        levelSwitch.MinimumLevel = LogEventLevel.Information;
    }

    /// <summary>
    /// MinimumLevel.Verbose lets every event into the pipeline, leaving per-sink levels and the
    /// switch to decide what gets written.
    /// </summary>
    private static LoggerConfiguration CreateBaseConfiguration()
    {
        return new LoggerConfiguration()
            .Enrich.WithProperty("Version", AppPaths.AssemblyVersion)
            .Enrich.WithExceptionDetails(new DestructuringOptionsBuilder().WithFilter(new ExceptionPropertyFilter()))
            .Enrich.With(new CultureDateEnricher())
            .MinimumLevel.Verbose();
    }

    /// <summary>
    /// path only decides whether a file sink is added; the file itself always goes to
    /// AppPaths.ErrorLogPath. With a null or empty path, console output is forced on and takes the
    /// shared switch; otherwise a requested console sink gets a null switch and writes at Verbose.
    /// </summary>
    internal static void ConfigureSinks(string path, bool writeToConsole = false)
    {
        var configuration = CreateBaseConfiguration();
        LoggingLevelSwitch consoleSwitch = null;

        if (!string.IsNullOrEmpty(path))
        {
            // One file of up to 1073741824 bytes: the rolling interval is Infinite and
            // rollOnFileSizeLimit is false, so no new file is started when the limit is reached.
            configuration = configuration.WriteTo.File(
                new JsonFormatter(),
                AppPaths.ErrorLogPath,
                restrictedToMinimumLevel: LogEventLevel.Verbose,
                fileSizeLimitBytes: 1073741824L,
                levelSwitch: levelSwitch,
                buffered: false,
                shared: false,
                flushToDiskInterval: null,
                rollingInterval: RollingInterval.Infinite,
                rollOnFileSizeLimit: false,
                retainedFileCountLimit: 31);
        }
        else
        {
            writeToConsole = true;
            consoleSwitch = levelSwitch;
        }

        if (writeToConsole)
        {
            configuration = configuration.WriteTo.Console(
                LogEventLevel.Verbose,
                "[{Timestamp:HH:mm:ss} {Level:u3}] {Message:lj}{NewLine}{Exception}",
                null,
                consoleSwitch);
        }

        CreateLoggers(configuration);
    }

    internal static void Initialize(bool writeToFile, bool writeToConsole = false)
    {
        // Example: Initialize(false) passes an empty path, so only a console sink is built,
        // controlled by levelSwitch.
        ConfigureSinks(writeToFile ? AppPaths.ErrorLogPath : string.Empty, writeToConsole);
    }

    private static void CreateLoggers(LoggerConfiguration configuration)
    {
        // All four loggers share this one pipeline and differ only in the category name on their
        // events; false keeps the factory from disposing the Serilog logger.
        var factory = new SerilogLoggerFactory(configuration.CreateLogger(), false);
        LicenseLogger = new FmrteLogger(factory.CreateLogger("License"));
        GameLoaderLogger = new FmrteLogger(factory.CreateLogger("GameLoader"));
        GeneralLogger = new FmrteLogger(factory.CreateLogger("General"));
        DiagnosticsLogger = new FmrteLogger(factory.CreateLogger("Diagnostics"));
        // Must come after GeneralLogger is assigned above.
        GeneralLogger.Information("Starting FMRTE " + BuildInfo.AppVersion);
    }

    [Obsolete("createErrorLog is deprecated, use one of the loggers available instead")]
    internal static void LogError(Exception exception, string message)
    {
        GeneralLogger.Error(exception, message);
    }
}
