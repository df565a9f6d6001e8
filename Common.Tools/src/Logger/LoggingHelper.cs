/*
 * Extension methods that write Debug, Info, Warn and Error entries to log4net, picking the logger
 * from the caller. The object overloads use the receiver's runtime type, the Type overloads use
 * that type, and the string overloads use a logger name. All three reach LoggingService, which
 * resolves a type by its full name and caches loggers. Every argument is checked first, and a null
 * or empty one throws ArgumentNullException instead of being logged. Each level-specific call is
 * passed in as a lambda, so the lookup and null handling are written once in DoLoggingAction.
 */
using System;
using System.Runtime.Remoting.Messaging;
using log4net;

namespace Common.Tools.Logger
{
    public static class LoggingHelper
    {
        #region Debug Logging

        /// <summary>
        /// A receiver typed as string or Type binds to the more specific overloads, so
        /// "Orders".LogDebug(m) logs to the logger named Orders rather than to System.String.
        /// </summary>
        public static void LogDebug(this object owner, object message)
        {
            owner.CheckNotNull("owner");
            message.CheckNotNull("message");

            // GetType gives the runtime type, so a base-class method called on a derived instance
            // logs under the derived type's full name.
            DoLoggingAction(owner.GetType(), log => log.Debug(message));
        }

        public static void LogDebug(this Type ownerType, object message)
        {
            ownerType.CheckNotNull("ownerType");
            message.CheckNotNull("message");

            // Passing typeof(X) logs under X even from code outside X, such as a static method.
            DoLoggingAction(ownerType, log => log.Debug(message));
        }

        public static void LogDebug(this string logName, object message)
        {
            // An empty name is rejected here with ArgumentNullException before LoggingService
            // would throw ArgumentException for it.
            logName.CheckNotNullOrEmpty("logName");
            message.CheckNotNull("message");

            DoLoggingAction(logName, log => log.Debug(message));
        }

        #endregion Debug Logging

        #region Info Logging

        public static void LogInfo(this object owner, object message)
        {
            owner.CheckNotNull("owner");
            message.CheckNotNull("message");

            DoLoggingAction(owner.GetType(), log => log.Info(message));
        }

        public static void LogInfo(this Type ownerType, object message)
        {
            ownerType.CheckNotNull("ownerType");
            message.CheckNotNull("message");

            DoLoggingAction(ownerType, log => log.Info(message));
        }

        public static void LogInfo(this string logName, object message)
        {
            logName.CheckNotNullOrEmpty("logName");
            message.CheckNotNull("message");

            DoLoggingAction(logName, log => log.Info(message));
        }

        #endregion Info Logging

        #region Warn Logging

        /// <summary>
        /// Warn-level overloads; the ones that take an exception pass it to log4net together with
        /// the message.
        /// </summary>
        public static void LogWarninig(this object owner, object message)
        {
            owner.CheckNotNull("owner");
            message.CheckNotNull("message");

            DoLoggingAction(owner.GetType(), log => log.Warn(message));
        }

        public static void LogWarninig(this Type ownerType, object message)
        {
            ownerType.CheckNotNull("ownerType");
            message.CheckNotNull("message");

            DoLoggingAction(ownerType, log => log.Warn(message));
        }

        public static void LogWarninig(this string logName, object message)
        {
            logName.CheckNotNullOrEmpty("logName");
            message.CheckNotNull("message");

            DoLoggingAction(logName, log => log.Warn(message));
        }

        /// <summary>
        /// The exception must be non-null; to log a warning without one, use the two-argument
        /// overload.
        /// </summary>
        public static void LogWarninig(this object owner, object message, Exception exception)
        {
            owner.CheckNotNull("owner");
            message.CheckNotNull("message");
            exception.CheckNotNull("exception");

            DoLoggingAction(owner.GetType(), log => log.Warn(message, exception));
        }

        public static void LogWarninig(this Type ownerType, object message, Exception exception)
        {
            ownerType.CheckNotNull("ownerType");
            message.CheckNotNull("message");
            exception.CheckNotNull("exception");

            DoLoggingAction(ownerType, log => log.Warn(message, exception));
        }

        public static void LogWarninig(this string logName, object message, Exception exception)
        {
            logName.CheckNotNullOrEmpty("logName");
            message.CheckNotNull("message");
            exception.CheckNotNull("exception");

            DoLoggingAction(logName, log => log.Warn(message, exception));
        }

        #endregion Warn Logging

        #region Error Logging

        /// <summary>
        /// Error-level overloads follow the same pattern and null checks as the Warn ones.
        /// </summary>
        public static void LogError(this object owner, object message)
        {
            owner.CheckNotNull("owner");
            message.CheckNotNull("message");

            DoLoggingAction(owner.GetType(), log => log.Error(message));
        }

        public static void LogError(this Type ownerType, object message)
        {
            ownerType.CheckNotNull("ownerType");
            message.CheckNotNull("message");

            DoLoggingAction(ownerType, log => log.Error(message));
        }

        public static void LogError(this string logName, object message)
        {
            logName.CheckNotNullOrEmpty("logName");
            message.CheckNotNull("message");

            DoLoggingAction(logName, log => log.Error(message));
        }

        public static void LogError(this object owner, object message, Exception exception)
        {
            owner.CheckNotNull("owner");
            message.CheckNotNull("message");
            exception.CheckNotNull("exception");

            DoLoggingAction(owner.GetType(), log => log.Error(message, exception));
        }

        public static void LogError(this Type ownerType, object message, Exception exception)
        {
            ownerType.CheckNotNull("ownerType");
            message.CheckNotNull("message");
            exception.CheckNotNull("exception");

            DoLoggingAction(ownerType, log => log.Error(message, exception));
        }

        public static void LogError(this string logName, object message, Exception exception)
        {
            logName.CheckNotNullOrEmpty("logName");
            message.CheckNotNull("message");
            exception.CheckNotNull("exception");

            DoLoggingAction(logName, log => log.Error(message, exception));
        }

        #endregion Error Logging

        #region Private Methods

        /// <summary>
        /// Works on a null receiver because extension methods are static calls. The class
        /// constraint limits it to reference types, and argumentName becomes the exception's
        /// ParamName.
        /// </summary>
        private static void CheckNotNull<T>(this T argument, string argumentName) where T : class
        {
            if (argument == null)
                throw new ArgumentNullException(argumentName);
        }

        private static void CheckNotNullOrEmpty(this string argument, string argumentName)
        {
            // Null and empty both throw ArgumentNullException, with ArgumentIsNullOrEmpty as the
            // message text.
            if (string.IsNullOrEmpty(argument))
                throw new ArgumentNullException(argumentName, "ArgumentIsNullOrEmpty");
        }

        private static void DoLoggingAction(Type owner, Action<ILog> loggingAction)
        {
            // Repeats the caller's checks so every path into the lookup is guarded.
            owner.CheckNotNull("owner");
            loggingAction.CheckNotNull("loggingAction");

            // Loggers are cached per full type name, so repeated calls from one type reuse one
            // logger.
            ILog log = LoggingService.Instance.GetLog(owner);

            // If the lookup yields no logger, the entry is dropped without error.
            if (log != null)
                loggingAction(log);
        }

        private static void DoLoggingAction(string logName, Action<ILog> loggingAction)
        {
            logName.CheckNotNullOrEmpty("logName");
            loggingAction.CheckNotNull("loggingAction");

            ILog log = LoggingService.Instance.GetLog(logName);

            if (log != null)
                loggingAction(log);
        }

        #endregion Private Methods
    }
}
