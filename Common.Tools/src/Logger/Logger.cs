/*
 * Holds one shared log4net logger named "LOGGER"; InitLogger loads log4net settings from the
 * application configuration file.
 */
using System.Runtime.Remoting.Messaging;
using log4net;

namespace Common.Tools.Logger
{
    public class Logger
    {
        private static ILog log = LogManager.GetLogger("LOGGER");

        public static ILog Log
        {
            get { return log; }
 
        }

        public static void InitLogger()
        {
            log4net.Config.XmlConfigurator.Configure();
        }
    }
}
