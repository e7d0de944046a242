// Stand-in for the host program's SystemController (not in this tree): only what ContAna calls.
using System.Collections.Generic;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.Document.File.FormDataReader;

namespace Brasanor.Selrazo.Tims.SystemController
{
    /// <summary>
    /// Analysis systems and main window of the host
    /// </summary>
    public static class SystemControl
    {
        /// <summary>
        /// Analysis systems registered by the host, by type
        /// </summary>
        public static class AnalysisSystemTable
        {
            /// <summary>Systems by type</summary>
            private static readonly Dictionary<E_AnalysisSystemType, IAnalysisSystem> moSystems = new Dictionary<E_AnalysisSystemType, IAnalysisSystem>();

            /// <summary>Registers a system (the host does it)</summary>
            public static void Register(E_AnalysisSystemType eType, IAnalysisSystem oSystem)
            {
                moSystems[eType] = oSystem;
            }

            /// <summary>Whether a system of the type is registered</summary>
            public static bool IsAnalysisSystem(E_AnalysisSystemType eType)
            {
                return moSystems.ContainsKey(eType);
            }

            /// <summary>System of the type (KeyNotFoundException when not registered)</summary>
            public static IAnalysisSystem AnalysisSystemObject(E_AnalysisSystemType eType)
            {
                return moSystems[eType];
            }

            /// <summary>Readers of every registered system</summary>
            public static List<IFormDataReader> ParentReplaceReader()
            {
                List<IFormDataReader> oReaders = new List<IFormDataReader>();
                foreach (IAnalysisSystem oSystem in moSystems.Values) oReaders.AddRange(oSystem.FormDataReader());
                return oReaders;
            }

            /// <summary>Makes the general setting info of every registered system</summary>
            public static void SetGeneralInfo()
            {
                foreach (IAnalysisSystem oSystem in moSystems.Values) oSystem.SetGeneralInfo();
            }
        }

        /// <summary>
        /// Main window of the host
        /// </summary>
        public static class SystemTable
        {
            /// <summary>Main window (the host sets it)</summary>
            public static Form MainForm { get; set; }

            /// <summary>Window that owns the system's dialogs</summary>
            public static Form DisplaySystemForm()
            {
                return MainForm;
            }
        }
    }
}
