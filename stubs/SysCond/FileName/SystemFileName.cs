// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;

namespace Brasanor.Selrazo.Tims.SysCond.FileName
{
    /// <summary>
    /// Names of the program's files. All lie under one data folder: the environment variable
    /// CONTANA_DATA, or ".contana" in the user's home folder when it is not set.
    /// </summary>
    public static class SystemFileName
    {
        #region Constant
        /// <summary>Environment variable naming the data folder.</summary>
        public const string DATA_FOLDER_VARIABLE = "CONTANA_DATA";
        #endregion

        #region Folder
        /// <summary>The data folder (not created here).</summary>
        public static string DataPath()
        {
            string sPath = Environment.GetEnvironmentVariable(DATA_FOLDER_VARIABLE);
            return string.IsNullOrEmpty(sPath) ? System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".contana") : sPath;
        }

        /// <summary>Folder of the user's data (made when missing, as the program's installation makes it), ending with a separator.</summary>
        public static string UserDataPath()
        {
            string sPath = System.IO.Path.Combine(DataPath(), "UserData");
            System.IO.Directory.CreateDirectory(sPath);
            return sPath + System.IO.Path.DirectorySeparatorChar;
        }

        /// <summary>Folder of the settings files of ContAna (removed and rebuilt when asked).</summary>
        public static string ContAnaIniPath()
        {
            return System.IO.Path.Combine(DataPath(), "Ini", "ContAna");
        }
        #endregion

        #region Settings file
        /// <summary>System settings of ContAna.</summary>
        public static string ContAnaSystem()
        {
            return IniFile("ContAnaSystem.xml");
        }

        /// <summary>Process list of the collation page.</summary>
        public static string ContAnaCollationProcessListCond()
        {
            return IniFile("CollationProcessListCond.xml");
        }

        /// <summary>Process list of the polar page.</summary>
        public static string ContAnaPolarProcessListCond()
        {
            return IniFile("PolarProcessListCond.xml");
        }

        /// <summary>Process list of the rectangular page.</summary>
        public static string ContAnaRectProcessListCond()
        {
            return IniFile("RectProcessListCond.xml");
        }

        /// <summary>Search thresholds of point input.</summary>
        public static string ContAnaInputSearchThreshold()
        {
            return IniFile("InputSearchThreshold.xml");
        }

        /// <summary>Search thresholds of the pitch calculation scope.</summary>
        public static string ContAnaPitchCalcScopeSearchThreshold()
        {
            return IniFile("PitchCalcScopeSearchThreshold.xml");
        }

        /// <summary>Analysis precision of ball screws (first line: a number).</summary>
        public static string ContAnaBScrewPrecision()
        {
            return IniFile("BScrewPrecision.txt");
        }

        private static string IniFile(string sName)
        {
            return System.IO.Path.Combine(ContAnaIniPath(), sName);
        }
        #endregion

        #region Other file
        /// <summary>Default file of tolerance export and import.</summary>
        public static string ContAnaToleranceExportImport()
        {
            return System.IO.Path.Combine(UserDataPath(), "ContAnaTolerance.xml");
        }

        /// <summary>The CAD nominal converter program.</summary>
        public static string CadNominalConverter()
        {
            return System.IO.Path.Combine(DataPath(), "Bin", "CadNominalConverter.exe");
        }

        /// <summary>Name of the option conditions inside a document.</summary>
        public static string ContAnaOptionCondFileName()
        {
            return "ContAnaOptionCond.xml";
        }

        /// <summary>Name of the form data index inside a document.</summary>
        public static string FormDataIndexFileName()
        {
            return "FormDataIndex.xml";
        }

        /// <summary>Log file.</summary>
        public static string LogFile()
        {
            return System.IO.Path.Combine(DataPath(), "Log", "ContAna.log");
        }
        #endregion
    }
}
