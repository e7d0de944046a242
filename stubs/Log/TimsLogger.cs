// Stand-in for the maker's Tims.Log library (not in this tree): only what ContAna calls.
using System;
using Brasanor.Selrazo.Tims.SysCond.FileName;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;

namespace Brasanor.Selrazo.Tims.Log
{
    /// <summary>
    /// Logger of a class, writing through log4net to SystemFileName.LogFile() unless log4net is configured otherwise.
    /// </summary>
    public class TimsLogger
    {
        #region Field
        private static readonly object moLock = new object();
        private readonly ILog moLog;
        #endregion

        #region Constructor
        private TimsLogger(ILog oLog)
        {
            moLog = oLog;
        }
        #endregion

        #region Method
        /// <summary>The logger of oType.</summary>
        public static TimsLogger GetLogger(Type oType)
        {
            lock (moLock)
            {
                if (!LogManager.GetRepository(typeof(TimsLogger).Assembly).Configured)
                {
                    PatternLayout oLayout = new PatternLayout("%date [%thread] %-5level %logger - %message%newline");
                    oLayout.ActivateOptions();
                    FileAppender oAppender = new FileAppender { File = SystemFileName.LogFile(), AppendToFile = true, Layout = oLayout, LockingModel = new FileAppender.MinimalLock() };
                    oAppender.ActivateOptions();
                    BasicConfigurator.Configure(LogManager.GetRepository(typeof(TimsLogger).Assembly), oAppender);
                }
            }
            return new TimsLogger(LogManager.GetLogger(typeof(TimsLogger).Assembly, oType));
        }

        /// <summary>Writes oMessage at debug level.</summary>
        public void Debug(object oMessage)
        {
            moLog.Debug(oMessage);
        }

        /// <summary>Writes oMessage at info level.</summary>
        public void Info(object oMessage)
        {
            moLog.Info(oMessage);
        }
        #endregion
    }
}
