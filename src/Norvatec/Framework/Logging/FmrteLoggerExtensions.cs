using System;
using Microsoft.Extensions.Logging;

namespace Norvatec.Framework.Logging
{
    public static class FmrteLoggerExtensions
    {
        /// <summary>
        /// Logs at Information level a message template that is built only when that level is
        /// logged, so a costly template costs nothing while it is not.
        /// </summary>
        public static void Information(this IFmrteLogger logger, Func<string> messageTemplate, params object[] propertyValues)
        {
            if (logger == null || !logger.IsEnabled(LogLevel.Information))
            {
                return;
            }

            logger.Information(messageTemplate(), propertyValues);
        }
    }
}
