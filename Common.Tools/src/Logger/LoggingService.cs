/*
 * Process-wide cache of log4net loggers keyed by name, reached through a lazily created singleton.
 * Type lookups become name lookups through the type's full name, so a type and its full-name
 * string share one logger. Each name is created on first request and returned from the cache
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using log4net;

namespace Common.Tools.Logger
{
    internal class LoggingService
    {
        #region Private Fields

        private readonly object _logTableLock = new Object();
        /// <summary>
        /// Guarded by _logTableLock; entries are added but never removed.
        /// </summary>
        private readonly Dictionary<string, ILog> _logTable = new Dictionary<string, ILog>();

        private static LoggingService _instance;
        private static readonly object Lock = new Object();

        #endregion Private Fields

        #region Constructor

        private LoggingService() { }

        #endregion Constructor

        #region Instance

        public static LoggingService Instance
        {
            get
            {
                // Double-checked creation: the outer test skips the lock once the instance exists,
                // and the inner test stops two threads that both saw null from each creating one.
                if (_instance == null)
                {
                    lock (Lock)
                    {
                        if (_instance == null)
                        {
                            _instance = new LoggingService();
                        }
                    }
                }

                return _instance;
            }
        }

        #endregion Instance

        #region ILogService Members

        public ILog GetLog(Type ownerType)
        {
            if (ownerType == null)
                throw new ArgumentNullException("ownerType");

            return GetLog(ownerType.FullName);
        }

        public ILog GetLog(string logName)
        {
            if (string.IsNullOrEmpty(logName))
                throw new ArgumentException("LogNameNullOrEmpty", "logName");

            // The lock covers both the lookup and the insert, so concurrent first requests for one
            // name store a single logger.
            lock (_logTableLock)
            {
                if (_logTable.ContainsKey(logName))
                    return _logTable[logName];

                var log = LogManager.GetLogger(logName);
                _logTable[logName] = log;
                return log;
            }
        }

        #endregion ILogService Members
    }
}
