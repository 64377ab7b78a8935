/*
 * Adapter that puts a Microsoft.Extensions.Logging ILogger behind IFmrteLogger, mapping
 * Serilog-style method names onto LogLevel values, with Fatal written as Critical. It also
 * implements ILogger by passing every call straight to the wrapped logger, so one instance serves
 * both kinds of caller. FrameworkLog builds one of these per category from a SerilogLoggerFactory.
 */
using System;
using Microsoft.Extensions.Logging;
using Serilog.Events;

namespace Norvatec.Framework.Logging
{
    public class FmrteLogger : IFmrteLogger, ILogger
    {
        private readonly ILogger _logger;

        /// <summary>
        /// The program's general log.
        /// </summary>
        internal static IFmrteLogger Logger => FrameworkLog.GeneralLogger;

        public FmrteLogger(ILogger logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// Scopes belong to the wrapped logger; dispose the result to end the scope.
        /// </summary>
        public IDisposable BeginScope<TState>(TState state)
        {
            return _logger.BeginScope(state);
        }

        public void Debug(Exception exception)
        {
            // The message is empty, so the exception alone carries the content.
            _logger.Log(LogLevel.Debug, exception, string.Empty);
        }

        public void Debug(string messageTemplate)
        {
            _logger.Log(LogLevel.Debug, messageTemplate);
        }

        public void Debug(string messageTemplate, params object[] propertyValues)
        {
            _logger.Log(LogLevel.Debug, messageTemplate, propertyValues);
        }

        public void Debug(Exception exception, string messageTemplate)
        {
            _logger.Log(LogLevel.Debug, exception, messageTemplate);
        }

        public void Error(string messageTemplate)
        {
            _logger.Log(LogLevel.Error, messageTemplate);
        }

        public void Error(Exception exception)
        {
            // Uses the exception's own Message as the text, so exception must not be null; the
            // same holds for Fatal and Warning with only an exception.
            _logger.Log(LogLevel.Error, exception, exception.Message);
        }

        public void Error(Exception exception, string messageTemplate)
        {
            _logger.Log(LogLevel.Error, exception, messageTemplate);
        }

        public void Error(string messageTemplate, params object[] propertyValues)
        {
            _logger.Log(LogLevel.Error, messageTemplate, propertyValues);
        }

        public void Error(Exception exception, string messageTemplate, params object[] propertyValues)
        {
            // propertyValues fill the template's placeholders in order, as in Error(ex, "Club {Id}
            // failed", 42).
            _logger.Log(LogLevel.Error, exception, messageTemplate, propertyValues);
        }

        public void Fatal(string messageTemplate)
        {
            _logger.Log(LogLevel.Critical, messageTemplate);
        }

        public void Fatal(Exception exception)
        {
            _logger.Log(LogLevel.Critical, exception, exception.Message);
        }

        public void Fatal(Exception exception, string messageTemplate)
        {
            _logger.Log(LogLevel.Critical, exception, messageTemplate);
        }

        public void Information(Exception exception, string messageTemplate)
        {
            _logger.Log(LogLevel.Information, exception, messageTemplate);
        }

        public void Information(string messageTemplate)
        {
            _logger.Log(LogLevel.Information, messageTemplate);
        }

        public void Information(string messageTemplate, params object[] propertyValues)
        {
            _logger.Log(LogLevel.Information, messageTemplate, propertyValues);
        }

        public bool IsEnabled(LogLevel logLevel)
        {
            return _logger.IsEnabled(logLevel);
        }

        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
        {
            // Forwards unchanged, which lets Microsoft.Extensions.Logging code, including its
            // extension methods, log through this adapter.
            _logger.Log(logLevel, eventId, state, exception, formatter);
        }

        /// <summary>
        /// Runs action and, if it throws, logs the exception at Error with its message and swallows
        /// it, so the caller carries on; a null action does nothing.
        /// </summary>
        public void LogIfExceptionOccurs(Action action, LogEventLevel logEventLevel = LogEventLevel.Error)
        {
            try
            {
                if (action != null)
                {
                    action.Invoke();
                }
            }
            catch (Exception e)
            {
                _logger.Log(LogLevel.Error, e, e.Message);
            }
        }

        public void Warning(string messageTemplate)
        {
            _logger.Log(LogLevel.Warning, messageTemplate);
        }

        public void Warning(Exception exception)
        {
            _logger.Log(LogLevel.Warning, exception, exception.Message);
        }

        public void Warning(Exception exception, string messageTemplate)
        {
            _logger.Log(LogLevel.Warning, exception, messageTemplate);
        }

        public void Warning(string messageTemplate, params object[] propertyValues)
        {
            // Values are matched to placeholders by position, not by name.
            _logger.Log(LogLevel.Warning, messageTemplate, propertyValues);
        }
    }
}
