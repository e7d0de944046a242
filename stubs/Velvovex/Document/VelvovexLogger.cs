// Stand-in for the host program's Velvovex document library (not in this tree): only what ContAna calls.
using System;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Velvovex.Document
{
    /// <summary>
    /// Logger of the document library: writes through the system logger
    /// </summary>
    public class VelvovexLogger
    {
        /// <summary>System logger</summary>
        private readonly TimsLogger moLogger;

        /// <summary>Constructor</summary>
        private VelvovexLogger(TimsLogger oLogger)
        {
            moLogger = oLogger;
        }

        /// <summary>Logger of a type</summary>
        public static VelvovexLogger GetLogger(Type oType)
        {
            return new VelvovexLogger(TimsLogger.GetLogger(oType));
        }

        /// <summary>Writes an information message</summary>
        public void Info(object oMessage)
        {
            moLogger.Info(oMessage);
        }
    }
}
