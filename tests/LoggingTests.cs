/*
 * Checks the logging extension methods by routing log4net into an in-memory appender: each helper
 * names its logger after the owner's type, the given Type or the string itself, logs at its
 * matching level and passes any exception through; a null owner, null message or empty name must
 * throw ArgumentNullException.
 */
using System;
using System.Linq;
using Common.Tools.Logger;
using log4net.Appender;
using log4net.Config;
using log4net.Core;
using Xunit;

namespace Tests
{
    public class LoggingTests
    {
        [Fact]
        public void HelperCallsReachLog4net()
        {
            var appender = new MemoryAppender();
            // BasicConfigurator attaches the memory appender to the root logger, so every event
            // logged through the helpers is captured in call order.
            BasicConfigurator.Configure(appender);
            var error = new InvalidOperationException();

            this.LogInfo("by owner");
            typeof(string).LogWarninig("by type", error);
            "named".LogError("by name");
            "named".LogDebug("debug");

            var events = appender.GetEvents();
            Assert.Equal(new[] { "Tests.LoggingTests", "System.String", "named", "named" }, events.Select(e => e.LoggerName));
            Assert.Equal(new[] { Level.Info, Level.Warn, Level.Error, Level.Debug }, events.Select(e => e.Level));
            Assert.Equal(new[] { "by owner", "by type", "by name", "debug" }, events.Select(e => e.RenderedMessage));
            Assert.Same(error, events[1].ExceptionObject);
        }

        [Fact]
        public void NullOwnerMessageOrEmptyNameThrows()
        {
            Assert.Throws<ArgumentNullException>(() => ((object)null).LogInfo("m"));
            Assert.Throws<ArgumentNullException>(() => typeof(string).LogError(null));
            Assert.Throws<ArgumentNullException>(() => "".LogDebug("m"));
        }
    }
}
