/*
 * Extends the Microsoft ILogger with methods for each level: Fatal, Error, Warning, Debug and
 * Information. Each method takes a message template, an exception, or both, and some also take
 * property values. The levels do not all offer the same overloads: Fatal takes no property values,
 * and Information has no exception-only form.
 */
using Microsoft.Extensions.Logging;
using Serilog.Events;
using System;

namespace Norvatec.Framework.Logging
{
    public interface IFmrteLogger : ILogger
    {
        #region Methods

        void Fatal(string messageTemplate);

        void Fatal(Exception ex);

        void Fatal(Exception exception, string messageTemplate);

        void Error(string messageTemplate);

        void Error(Exception ex);

        void Error(Exception exception, string messageTemplate);

        void Error(string messageTemplate, params object[] propertyValues);

        /// <summary>
        /// Error is the only level with an overload that takes an exception, a template and
        /// property values together.
        /// </summary>
        void Error(Exception exception, string messageTemplate, params object[] propertyValues);

        void Warning(string messageTemplate);

        void Warning(Exception ex);

        void Warning(Exception exception, string messageTemplate);

        void Warning(string messageTemplate, params object[] propertyValues);

        void Debug(Exception ex);

        void Debug(Exception exception, string messageTemplate);

        void Debug(string messageTemplate);

        void Debug(string messageTemplate, params object[] propertyValues);

        void Information(Exception exception, string messageTemplate);

        void Information(string messageTemplate);

        void Information(string messageTemplate, params object[] propertyValues);

        /// <summary>
        /// Takes an action and a Serilog level, which is Error when the caller omits it.
        /// </summary>
        void LogIfExceptionOccurs(Action action, LogEventLevel logEventLevel = LogEventLevel.Error);

        #endregion Methods
    }
}
